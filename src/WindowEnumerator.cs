/*
 * Finds the visible top-level desktop windows a character can stand on, walk along, climb or jump
 * to, and answers geometry questions about them. RunEnumeration drives EnumWindows through a
 * callback that drops shell, desktop, tool, popup, cloaked, untitled, off-screen and oversized
 * windows. It stores the survivors in Z order in two index-aligned lists, rebuilt on demand at
 * most about every 33 ms. The query methods combine those lists with a taskbar rectangle cached
 * for one second and the primary screen bounds. Ground checks add list-order occlusion (a lower
 * index is further in front) and WindowFromPoint hit tests, whose results are cached until the
 * next enumeration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using WinForms = System.Windows.Forms;

namespace PictoRoam
{
    /// <summary>
    /// One instance carries the filtered window list, the hit-test cache and the taskbar cache
    /// between calls, so queries made within the refresh interval share one enumeration instead of
    /// re-querying Win32.
    /// </summary>
    public class WindowEnumerator
    {
        /// <summary>
        /// The signature EnumWindows calls back with for each top-level window; returning false
        /// from it would stop the enumeration early.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string? lpClassName, string? lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// Two overloads of the same DWM export: the int form reads the cloaked flag and the RECT
        /// form reads the extended frame bounds. Both return 0 on success, which the callback tests
        /// before trusting the out value.
        /// </summary>
        [DllImport("dwmapi.dll")]
        private static extern int DwmGetWindowAttribute(IntPtr hwnd, int dwAttribute, out int pvAttribute, int cbAttribute);

        [DllImport("dwmapi.dll")]
        private static extern int DwmGetWindowAttribute(IntPtr hwnd, int dwAttribute, out RECT pvAttribute, int cbAttribute);

        /// <summary>
        /// These are the DWM attribute ids passed to DwmGetWindowAttribute. A non-zero cloaked
        /// value marks a window DWM is hiding even though IsWindowVisible reports it as visible.
        /// </summary>
        private const int DWMWA_EXTENDED_FRAME_BOUNDS = 9;
        private const int DWMWA_CLOAKED = 14;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string? className, string? windowTitle);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentProcessId();

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(POINT point);

        /// <summary>
        /// Window-long indexes and style bits tested in the enumeration callback; GA_ROOTOWNER asks
        /// GetAncestor for the root of the window's owner chain.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_APPWINDOW = 0x00040000;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const uint GA_ROOTOWNER = 3;

        /// <summary>
        /// Handle of the caller's own window, skipped during enumeration and ignored by every point
        /// hit test.
        /// </summary>
        private readonly nint _excludeHandle;
        /// <summary>
        /// Both are refreshed together by GetTaskbarRect; the handle stays zero when no
        /// Shell_TrayWnd exists, while the rect then holds a fallback strip.
        /// </summary>
        private Rectangle _taskbarRect;
        private nint _taskbarHandle;

        // キャッシュ設定
        private const long CacheTimeoutMs = 33; // 約30fps相当
        private const long TaskbarCacheTimeoutMs = 1000; // 1秒
        
        // プロセス名キャッシュ（定期的にクリアする）
        private long _lastProcessCacheClearTick;
        private const long ProcessCacheClearIntervalMs = 300000; // 5分
        
        private readonly uint _currentProcessId;
        /// <summary>
        /// Holding the delegate in a field gives EnumWindows one long-lived instance, so no
        /// delegate is allocated per enumeration and the callback stays reachable while native code
        /// holds it.
        /// </summary>
        private readonly EnumWindowsProc _enumWindowsProcCached; // デリゲートをキャッシュ
        /// <summary>
        /// Shell, Progman and screen bounds are re-read on every enumeration, while the desktop
        /// window handle is read once in the constructor and kept.
        /// </summary>
        private nint _cachedShellWindow;
        private nint _cachedDesktopWindow;
        private nint _cachedProgman;
        private Rectangle _cachedScreenBounds;

        /// <summary>
        /// The callback fills both lists together, so index i names the same window in each.
        /// EnumWindows visits top-level windows from the top of the Z order down, so a lower index
        /// means a window further in front. The public getters return these same instances, which
        /// the next enumeration clears and refills.
        /// </summary>
        private readonly List<Rectangle> _windowRects = new List<Rectangle>();
        private readonly List<(Rectangle rect, nint handle)> _windowRectsWithHandles = new List<(Rectangle rect, nint handle)>();
        /// <summary>
        /// Starting at half of long.MinValue makes the first elapsed-time check huge but free of
        /// overflow. A current tick of 5000 minus this value is still a valid positive long above
        /// every timeout.
        /// </summary>
        private long _lastUpdateTick = long.MinValue / 2;
        private long _lastTaskbarUpdateTick = long.MinValue / 2;
        private bool _isDirty = true;
        /// <summary>
        /// Maps a process id to its process name, or to null when the lookup threw; the map is
        /// emptied on the interval set by ProcessCacheClearIntervalMs.
        /// </summary>
        private readonly Dictionary<uint, string?> _processNameCache = new Dictionary<uint, string?>();
        /// <summary>
        /// Keyed by packed x/y coordinates and emptied at the start of every enumeration, so a
        /// cached hit-test result is never older than the window list.
        /// </summary>
        private readonly Dictionary<long, nint> _windowFromPointCache = new Dictionary<long, nint>();
        /// <summary>
        /// Shared buffers reused for each window's class name and title; the callback clears them
        /// and restores a 256-character capacity before each native call.
        /// </summary>
        private readonly StringBuilder _classNameBuffer = new StringBuilder(256);
        private readonly StringBuilder _windowTitleBuffer = new StringBuilder(256);
        /// <summary>
        /// Top-level WorkerW handles gathered before each enumeration, so the callback can test
        /// ancestry without searching for them per window.
        /// </summary>
        private readonly List<nint> _cachedWorkerWs = new List<nint>();

        /// <summary>
        /// Captures the excluded handle, this process id, the cached callback delegate and the
        /// desktop window. No enumeration happens until the first query or ForceUpdate.
        /// </summary>
        public WindowEnumerator(nint excludeHandle)
        {
            _excludeHandle = excludeHandle;
            _currentProcessId = GetCurrentProcessId();
            _enumWindowsProcCached = EnumWindowCallback;
            _cachedDesktopWindow = GetDesktopWindow();
        }

        /// <summary>
        /// すべてのウィンドウの矩形を取得（キャッシュ付き）
        /// </summary>
        public List<Rectangle> GetAllWindowRects()
        {
            // Returns the live cached list, refreshed first if stale; a caller holding it across
            // calls sees it change on the next refresh.
            UpdateIfNeeded();
            return _windowRects;
        }

        /// <summary>
        /// Re-enumerates when the dirty flag is still set, which is true until the first run, or
        /// when more than 33 ms have passed. With the last run at tick 1000, a call at 1033 reuses
        /// the lists and a call at 1034 rebuilds them.
        /// </summary>
        private void UpdateIfNeeded()
        {
            long currentTick = Environment.TickCount64;
            if (_isDirty || (currentTick - _lastUpdateTick) > CacheTimeoutMs)
            {
                RunEnumeration();
                _lastUpdateTick = currentTick;
                _isDirty = false;
            }
        }

        /// <summary>
        /// すべてのウィンドウの矩形とハンドルを取得（キャッシュ付き）
        /// </summary>
        public List<(Rectangle rect, nint handle)> GetAllWindowRectsWithHandles()
        {
            // Same refresh rule as GetAllWindowRects; the handles here line up by index with that
            // list.
            UpdateIfNeeded();
            return _windowRectsWithHandles;
        }

        /// <summary>
        /// ウィンドウ情報を強制的に更新
        /// </summary>
        public void ForceUpdate()
        {
            // Rebuilds immediately regardless of age and restarts the 33 ms window, so a GetAll
            // call made within that time reuses this result.
            RunEnumeration();
            _lastUpdateTick = Environment.TickCount64;
        }

        /// <summary>
        /// Clears the per-enumeration caches, refreshes the shell-related handles the callback
        /// compares against, and collects every top-level WorkerW. Only then does it run
        /// EnumWindows, because the callback reads all of these fields.
        /// </summary>
        private void RunEnumeration()
        {
            _windowRects.Clear();
            _windowRectsWithHandles.Clear();
            _windowFromPointCache.Clear(); // 座標キャッシュを毎回クリア

            // プロセス名キャッシュを定期的にクリア
            long currentTick = Environment.TickCount64;
            // The tick field starts at zero, so the first enumeration after five minutes of system
            // uptime clears the still-empty cache and starts the interval.
            if ((currentTick - _lastProcessCacheClearTick) > ProcessCacheClearIntervalMs)
            {
                _processNameCache.Clear();
                _lastProcessCacheClearTick = currentTick;
            }

            // Win32 APIの値を毎回キャッシュ
            _cachedShellWindow = GetShellWindow();
            // FindWindow returns zero when no Progman exists, and the callback then skips its
            // Progman ancestor walk.
            _cachedProgman = FindWindow("Progman", null);
            // Every later bounds test in the callback is measured against the primary screen's
            // rectangle, not the full virtual desktop.
            _cachedScreenBounds = WinForms.Screen.PrimaryScreen!.Bounds;
            
            // WorkerWウィンドウを事前に取得してキャッシュ
            _cachedWorkerWs.Clear();
            nint workerW = IntPtr.Zero;
            // Passing the previous result as childAfter with a zero parent walks the top-level
            // WorkerW windows one after another until FindWindowEx returns zero.
            while ((workerW = FindWindowEx(IntPtr.Zero, workerW, "WorkerW", null)) != IntPtr.Zero)
            {
                _cachedWorkerWs.Add(workerW);
            }

            // Runs synchronously. The callback appends each window that passes every filter and
            // returns true each time, so every top-level window is visited.
            EnumWindows(_enumWindowsProcCached, IntPtr.Zero);
        }

        /// <summary>
        /// タスクバーの矩形を取得
        /// </summary>
        public Rectangle GetTaskbarRect()
        {
            long currentTick = Environment.TickCount64;
            // Cached for one second; within that time the stored rect and handle are returned
            // unchanged even if the taskbar has moved.
            if ((currentTick - _lastTaskbarUpdateTick) > TaskbarCacheTimeoutMs)
            {
                _taskbarHandle = FindWindow("Shell_TrayWnd", null);
                if (_taskbarHandle != IntPtr.Zero && GetWindowRect(_taskbarHandle, out RECT rect))
                {
                    _taskbarRect = new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
                }
                else
                {
                    // フォールバック：画面下部にあると仮定
                    var screenBounds = WinForms.Screen.PrimaryScreen!.Bounds;
                    // On a 1920x1080 primary screen, for example, the fallback is the strip at (0,
                    // 1040) sized 1920x40.
                    _taskbarRect = new Rectangle(0, screenBounds.Height - 40, screenBounds.Width, 40);
                }
                _lastTaskbarUpdateTick = currentTick;
            }
            return _taskbarRect;
        }

        /// <summary>
        /// タスクバーの矩形とハンドルを取得
        /// </summary>
        public (Rectangle rect, nint handle) GetTaskbarRectWithHandle()
        {
            // Called for its side effect of refreshing both fields, which are then returned as a
            // pair.
            GetTaskbarRect(); // キャッシュを更新
            return (_taskbarRect, _taskbarHandle);
        }

        /// <summary>
        /// Filters run roughly cheapest first, and each rejection returns true so enumeration
        /// continues. Only windows that survive every test are added, in Z order, to both lists.
        /// </summary>
        private bool EnumWindowCallback(IntPtr hWnd, IntPtr lParam)
        {
            if (hWnd == _excludeHandle) return true;

            // 表示されていないウィンドウは除外
            if (!IsWindowVisible(hWnd)) return true;

            // 最小化されたウィンドウは除外
            if (IsIconic(hWnd)) return true;

            // 不可視ウィンドウは除外
            int isCloaked = 0;
            // A failed DWM call (a non-zero result) leaves the window in; only a successful call
            // that reports a non-zero cloak value excludes it.
            if (DwmGetWindowAttribute(hWnd, DWMWA_CLOAKED, out isCloaked, 4) == 0 && isCloaked != 0)
                return true;

            // ウィンドウのクラス名を取得
            StringBuilder className = _classNameBuffer;
            className.Clear();
            // The capacity passed is the largest count GetClassName may write, so it is restored
            // before the call in case the buffer was shrunk.
            if (className.Capacity < 256) className.Capacity = 256;
            GetClassName(hWnd, className, className.Capacity);
            string classNameStr = className.ToString();

            // タスクバーは除外
            if (classNameStr == "Shell_TrayWnd" || classNameStr == "Shell_SecondaryTrayWnd")
                return true;

            // キャッシュを使用
            nint shellWindow = _cachedShellWindow;
            
            // Shellウィンドウを除外
            if (hWnd == shellWindow)
                return true;

            // ルートオーナーがShellウィンドウのものを除外
            nint owner = GetAncestor(hWnd, GA_ROOTOWNER);
            // A window whose owner chain ends at the shell window is dropped too, not only the
            // shell window itself.
            if (owner == shellWindow)
                return true;

            // Progmanの子孫ウィンドウを除外
            nint cachedProgman = _cachedProgman;
            if (cachedProgman != IntPtr.Zero)
            {
                nint checkHwnd = hWnd;
                bool isProgmanDescendant = false;

                // Walks at most ten parent steps and stops early when GetParent returns zero at
                // the top. Reaching Progman or the shell window on the way marks the window as
                // part of the desktop.
                for (int i = 0; i < 10; i++)
                {
                    if (checkHwnd == cachedProgman || checkHwnd == shellWindow)
                    {
                        isProgmanDescendant = true;
                        break;
                    }

                    nint parentCheck = GetParent(checkHwnd);
                    if (parentCheck == 0) break;
                    checkHwnd = parentCheck;
                }

                if (isProgmanDescendant)
                    return true;
            }

            // WorkerWウィンドウの子孫ウィンドウを除外（背景レイヤー対策）
            foreach (nint workerW in _cachedWorkerWs)
            {
                nint checkHwnd = hWnd;
                // The same bounded ten-step parent walk is repeated for each WorkerW collected in
                // RunEnumeration; a match with any of them drops the window.
                for (int i = 0; i < 10; i++)
                {
                    if (checkHwnd == workerW)
                        return true;

                    nint parentCheck = GetParent(checkHwnd);
                    if (parentCheck == 0) break;
                    checkHwnd = parentCheck;
                }
            }

            // WindowsのWindows.UI.Core等のレイヤードウィンドウを除外
            // プロセス名ではなくクラス名で除外することで、汎用的なExeファイルに対応
            if (ExcludedExactClassNames.Contains(classNameStr))
                return true;

            // These prefix and substring tests are ordinal and case-sensitive, so a class named
            // MyMenuHost is dropped while one named mymenuhost is not.
            if (classNameStr.StartsWith("Windows.UI.", StringComparison.Ordinal) ||
                classNameStr.Contains("Desktop", StringComparison.Ordinal) ||
                classNameStr.Contains("Tooltip", StringComparison.Ordinal) ||
                classNameStr.Contains("Preview", StringComparison.Ordinal) ||
                classNameStr.Contains("Popup", StringComparison.Ordinal) ||
                classNameStr.Contains("DropDown", StringComparison.Ordinal) ||
                classNameStr.Contains("Menu", StringComparison.Ordinal))
            {
                return true;
            }

            // プロセス名でのフィルターは、Explorerのシェルウィンドウなどを除外するために重要です。
            // Explorerの場合はCabinetWClass以外を除外する、という形で使用する。
            GetWindowThreadProcessId(hWnd, out uint pid);

            // Windows belonging to this process, and those for which no pid was returned, skip the
            // process-name rule.
            if (pid != 0 && pid != _currentProcessId)
            {
                string? pName;
                if (!_processNameCache.TryGetValue(pid, out pName))
                {
                    // GetProcessById throws once the process has exited. The null is cached, so
                    // that id is not looked up again until the next cache clear.
                    try { pName = Process.GetProcessById((int)pid).ProcessName; }
                    catch { pName = null; }
                    _processNameCache[pid] = pName;
                }
                
                // For explorer only CabinetWClass windows continue; every other explorer window is
                // dropped at this point.
                if (pName?.Equals("explorer", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // CabinetWClass以外を除外
                    if (classNameStr != "CabinetWClass")
                        return true;
                }
            }

            int style = GetWindowLong(hWnd, GWL_STYLE);
            int exStyle = GetWindowLong(hWnd, GWL_EXSTYLE);

            // 親ウィンドウを取得して、デスクトップウィンドウの子でないことを確認
            nint desktopWindow = _cachedDesktopWindow;
            nint parent = GetParent(hWnd);

            if (parent == desktopWindow || parent == shellWindow)
            {
                // デスクトップの直接の子の場合、タイトルバーがないとレイヤーとみなす
                if ((style & WS_CAPTION) != WS_CAPTION)
                    return true;
            }

            // WS_CAPTION combines the border and dialog-frame bits, so this test requires both; a
            // window with only a thin border fails it.
            if ((style & WS_CAPTION) != WS_CAPTION)
                return true;

            // ツールウィンドウスタイルかつアプリケーションウィンドウスタイルなしを除外
            bool isTool = (exStyle & WS_EX_TOOLWINDOW) != 0;
            bool isApp = (exStyle & WS_EX_APPWINDOW) != 0;
            // Tool windows are kept only if they also carry WS_EX_APPWINDOW.
            if (isTool && !isApp)
                return true;

            // タイトルが空のウィンドウを除外
            StringBuilder title = _windowTitleBuffer;
            title.Clear();
            if (title.Capacity < 256) title.Capacity = 256;
            GetWindowText(hWnd, title, title.Capacity);
            // GetWindowText copies at most the buffer capacity minus the terminator. An empty or
            // whitespace-only title drops the window.
            if (title.Length == 0) return true;
            string titleStr = title.ToString();
            if (string.IsNullOrWhiteSpace(titleStr))
                return true;

            // デスクトップウィンドウなどをタイトルで除外
            if (titleStr == "Program Manager" || titleStr == "FolderView" ||
                titleStr == "Desktop" || titleStr == "デスクトップ")
                return true;

            // Extended frame boundsで実際の矩形を取得（影なし）
            if (DwmGetWindowAttribute(hWnd, DWMWA_EXTENDED_FRAME_BOUNDS, out RECT rect0, Marshal.SizeOf<RECT>()) != 0 &&
                !GetWindowRect(hWnd, out rect0))
                return true;

            // Converts Win32 edge coordinates into width and height. GetWindowRect is used only
            // when the DWM frame query fails, and the window is skipped only if both fail.
            var rect = new Rectangle(rect0.Left, rect0.Top, rect0.Right - rect0.Left, rect0.Bottom - rect0.Top);
            // On a 1920x1080 primary screen, a window survives only if its left and top are at
            // least -50 and its right and bottom at most 1970 and 1130. It must also be at least
            // 250x180, and not both 1870 or more wide and 980 or more tall.
            var screenBounds = _cachedScreenBounds;

            // 画面外ウィンドウを除外
            if (rect.Left < -50 || rect.Top < -50)
                return true;
            if (rect.Right > screenBounds.Width + 50 || rect.Bottom > screenBounds.Height + 50)
                return true;

            // 小さすぎるウィンドウを除外
            if (rect.Width < 250 || rect.Height < 180)
                return true;

            // フルスクリーンに近いウィンドウを除外
            if (rect.Width >= screenBounds.Width - 50 && rect.Height >= screenBounds.Height - 100)
                return true;

            // Added to both lists in the same step so their indexes stay aligned.
            _windowRects.Add(rect);
            _windowRectsWithHandles.Add((rect, hWnd));
            return true;
        }

        // --- 1. 超高速プロセスID判定 ---
        private bool IsOwnProcessWindow(nint hWnd)
        {
            // Compares the window's owning process id with the one captured in the constructor, so
            // any window of this process matches, not just the excluded handle.
            GetWindowThreadProcessId(hWnd, out uint pid);
            return pid == _currentProcessId;
        }

        // --- 2. 座標キャッシュ付きのWindowFromPoint ---
        private nint WindowFromPointCached(int x, int y)
        {
            // X, Y座標を64bit整数に圧縮してキーにする
            long key = ((long)x << 32) | (uint)y;
            // The uint cast keeps a negative y from sign-extending into the x half. For x=100,
            // y=-2 the high 32 bits hold 100 and the low 32 bits hold 0xFFFFFFFE, so the key
            // differs from every other pair.
            if (_windowFromPointCache.TryGetValue(key, out nint cached))
            {
                return cached;
            }

            nint hWnd = WindowFromPoint(new POINT(x, y));
            _windowFromPointCache[key] = hWnd;
            return hWnd;
        }

        /// <summary>
        /// 足場のすぐ下が別のウィンドウで覆われていないかチェック
        /// </summary>
        private bool IsGroundInvalid(int x, int groundY, int windowIndex)
        {
            // Refreshes the taskbar handle first, because the hit test below ignores whatever
            // window that handle names.
            GetTaskbarRect();
            nint windowHwnd = IntPtr.Zero;
            // An index outside the list leaves the platform handle zero. That disables the
            // same-window exemption, so any foreign window found counts as blocking.
            if (windowIndex < _windowRectsWithHandles.Count)
            {
                windowHwnd = _windowRectsWithHandles[windowIndex].handle;
            }
            nint desktopWindow = _cachedDesktopWindow;
            nint shellWindow = _cachedShellWindow;

            // 床のY座標すぐ下（少し食い込んだ位置）を調査
            int[] checkOffsets = _groundInvalidCheckOffsets;
            for (int i = 0; i < checkOffsets.Length; i++)
            {
                // Probes straight down from the platform top at 3, 10, 20 and 35 pixels; for a
                // groundY of 400 the points are 403, 410, 420 and 435.
                int checkY = groundY + checkOffsets[i];
                nint hWnd = WindowFromPointCached(x, checkY);
                if (hWnd != IntPtr.Zero && hWnd != _excludeHandle && !IsOwnProcessWindow(hWnd))
                {
                    // A hit on the platform window itself, or on a window whose root owner is the
                    // platform, belongs to the platform and is skipped.
                    if (windowHwnd != IntPtr.Zero && (hWnd == windowHwnd || GetAncestor(hWnd, GA_ROOTOWNER) == windowHwnd))
                        continue;

                    // The first probe that lands on some other window (not the taskbar, desktop or
                    // shell) makes the ground invalid. Probes that hit nothing, this process or
                    // the excluded handle are ignored.
                    if (hWnd != _taskbarHandle && hWnd != desktopWindow && hWnd != shellWindow)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 現在のウィンドウ(index)より前面のウィンドウによって足場が覆われていないかチェック
        /// </summary>
        private bool IsFloorOccludedByFrontWindow(int x, int groundY, int characterHeight, int windowIndex)
        {
            // Uses only the cached list order and makes no hit test; an index beyond the list
            // means nothing is treated as being in front.
            if (windowIndex >= _windowRectsWithHandles.Count) return false;
            var currentWin = _windowRectsWithHandles[windowIndex];
            Rectangle rect = currentWin.rect;

            // index が 0 から windowIndex - 1 の間のウィンドウは「現在のウィンドウより前面」にある
            for (int i = 0; i < windowIndex; i++)
            {
                var frontWin = _windowRectsWithHandles[i];
                Rectangle frontRect = frontWin.rect;
                nint frontHandle = frontWin.handle;

                // 自身のウィンドウとタスクバーはスルー
                if (frontHandle == _excludeHandle || frontHandle == _taskbarHandle) continue;

                // キャラクターがX軸方向でその前面ウィンドウの範囲内にいるか
                if (x >= frontRect.Left && x <= frontRect.Right)
                {
                    // 前面ウィンドウが床のY座標を覆っているか
                    bool coversFloorY = frontRect.Top <= groundY && frontRect.Bottom > groundY;
                    // A front window blocks when x lies within its horizontal span (both edges
                    // inclusive) and groundY is at or below its top and above its bottom. A front
                    // window spanning y 300 to 600 covers a floor at 300 but not one at 600.
                    if (coversFloorY)
                    {
                        // 覆われている
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// (x, y)の座標が今表示されているウィンドウ矩形によって塗りつぶされているか（覆い隠されているか）評価
        /// </summary>
        public bool IsPositionCoveredByFrontWindow(int x, int y, int characterHeight)
        {
            GetTaskbarRect();
            
            // キャラクターの足元(Y下部)あたりで判定する
            int checkY = y + characterHeight;
            
            nint desktopWindow = _cachedDesktopWindow;
            nint shellWindow = _cachedShellWindow;
            
            // 背景 Progman とデスクトップは範囲外として扱う
            int[] offsets = _coveredCheckYOffsets;
            // Samples the foot line at -2, 2, 8 and 15 pixels. Each sample that lands on a foreign
            // window must be explained by a listed window whose top is within 10 pixels of the
            // feet and whose span includes x.
            foreach (var offset in offsets)
            {
                int cy = checkY + offset;
                nint hWnd = WindowFromPointCached(x, cy);
                // Uses the same exclusions as IsGroundInvalid: no window, the excluded handle,
                // this process, the taskbar, desktop and shell never count as covering.
                if (hWnd != IntPtr.Zero && hWnd != _excludeHandle && !IsOwnProcessWindow(hWnd) && 
                    hWnd != _taskbarHandle && hWnd != desktopWindow && hWnd != shellWindow)
                {
                    // 最前列のウィンドウ矩形
                    var ws = GetAllWindowRectsWithHandles();
                    bool isProperTarget = false;
                    nint ownerHwnd = IntPtr.Zero;
                    bool ownerFetched = false;
                    
                    // GetAllWindowRectsWithHandles may re-enumerate here, which also clears the
                    // point cache. A candidate matches if it is the hit window itself or, fetched
                    // lazily once, the hit window's root owner.
                    for (int i = 0; i < ws.Count; i++)
                    {
                        var rect = ws[i].rect;
                        nint wHwnd = ws[i].handle;
                        
                        // 足場の高さ近くかつX範囲内にあるウィンドウかをチェック
                        if (Math.Abs(checkY - rect.Top) <= 10 && x >= rect.Left && x <= rect.Right)
                        {
                            if (hWnd == wHwnd) 
                            {
                                isProperTarget = true;
                                break;
                            }
                            
                            if (!ownerFetched)
                            {
                                ownerHwnd = GetAncestor(hWnd, GA_ROOTOWNER);
                                ownerFetched = true;
                            }
                            
                            if (ownerHwnd == wHwnd)
                            {
                                isProperTarget = true;
                                break;
                            }
                        }
                    }
                    
                    // A hit window that matches no candidate counts as covering, including one
                    // that is absent from the filtered list altogether.
                    if (!isProperTarget)
                    {
                        return true; // 前面に別のウィンドウが乗っていて、足場の一部を覆っている
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// 指定した座標がより前面（配列の前方）のウィンドウに覆われているかチェック
        /// </summary>
        /// <param name="x">チェックするX座標</param>
        /// <param name="y">チェックするY座標</param>
        /// <param name="windowIndex">現在のウィンドウのインデックス</param>
        /// <returns>覆われている場合はtrue</returns>
        private bool IsPointObscuredByFrontWindow(int x, int y, int windowIndex)
        {
            // 配列でウィンドウのインデックスが小さいほど前面にある
            // 0から現在のインデックス-1までのすべてのウィンドウをチェック
            for (int i = 0; i < windowIndex; i++)
            {
                // Tests containment against every window in front of the index, with all four
                // edges inclusive. Rectangle.Right and Bottom lie one past the last pixel, so a
                // point on those lines also counts.
                var frontWindow = _windowRects[i];
                
                // 座標がこの前面ウィンドウの範囲内にあるかチェック
                if (x >= frontWindow.Left && x <= frontWindow.Right && 
                    y >= frontWindow.Top && y <= frontWindow.Bottom)
                {
                    return true; // 覆われている
                }
            }
            
            return false; // 覆われていない
        }

        /// <summary>
        /// 他の大きなウィンドウの内側にあるウィンドウならtrueを返す
        /// </summary>
        private bool IsInternalWindow(int windowIndex)
        {
            // A window counts as internal when another window is at least 100 pixels taller and
            // overlaps it horizontally. Its top must also lie more than 40 below that window's top
            // and more than 20 above its bottom. With the other window at top 100 and bottom 700,
            // a 300-tall window with top 200 qualifies, but one with top 130 does not.
            var currentWindow = _windowRects[windowIndex];
            
            // 他のウィンドウをチェック
            for (int i = 0; i < _windowRects.Count; i++)
            {
                if (i == windowIndex) continue;
                
                var otherWindow = _windowRects[i];
                
                // 他のウィンドウの高さが現在のウィンドウより大きく、
                // 現在のウィンドウが他のウィンドウのX範囲と重なっている場合
                if (otherWindow.Height >= currentWindow.Height + 100) // 大きな差があることを確認
                {
                    bool isWithinX = currentWindow.Left < otherWindow.Right && 
                                   currentWindow.Right > otherWindow.Left;
                    
                    bool isWithinY = currentWindow.Top > otherWindow.Top + 40 && 
                                   currentWindow.Top < otherWindow.Bottom - 20;
                    
                    if (isWithinX && isWithinY)
                    {
                        return true; // 内部ウィンドウと判定
                    }
                }
            }
            
            return false; // 内部ウィンドウではない
        }

        public int? FindGroundBelow(int x, int currentY, int characterHeight)
        {
            // Full check used while moving: a candidate must pass both the hit-test validity check
            // and the list-order occlusion check.
            return FindGroundBelowInternal(x, currentY, characterHeight, true);
        }

        public int? FindGroundBelowForLanding(int x, int currentY, int characterHeight)
        {
            // Landing variant: skips the WindowFromPoint validity check and keeps only the
            // list-order occlusion check.
            return FindGroundBelowInternal(x, currentY, characterHeight, false);
        }

        private int? FindGroundBelowInternal(int x, int currentY, int characterHeight, bool checkValidity)
        {
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int? nearestGround = null;

            // All comparisons use the feet line. A surface at or below footY - 2 is still a
            // candidate, so feet that have sunk up to two pixels into a top still find it.
            int footY = currentY + characterHeight;

            for (int i = 0; i < windowRects.Count; i++)
            {
                var rect = windowRects[i];
                int windowTop = rect.Top;

                // キャラクターのX位置がウィンドウの横幅内にあるかチェック（前後10ピクセルの余裕）
                if (x >= rect.Left - 10 && x <= rect.Right + 10)
                {
                    // 足場が有効で、前面のウィンドウに覆われていないかチェック
                    bool isValid = (checkValidity ? !IsGroundInvalid(x, windowTop, i) : true) &&
                                   !IsFloorOccludedByFrontWindow(x, windowTop, characterHeight, i);
                    
                    if (isValid)
                    {
                        // 足がすでにウィンドウの上面から2ピクセル以上下にある場合は
                        // 現在の足場として認識しない（すでに通り過ぎている）
                        if (windowTop >= footY - 2)
                        {
                            // Keeps the smallest qualifying Y, which is the highest surface still
                            // under the feet. With footY 500, tops at 520 and 700 and the taskbar
                            // at 1040, the result is 520; a top at 498 would beat all of them.
                            if (nearestGround == null || windowTop < nearestGround)
                            {
                                nearestGround = windowTop;
                            }
                        }
                    }
                }
            }

            // タスクバーもチェック
            if (x >= taskbarRect.Left - 10 && x <= taskbarRect.Right + 10)
            {
                // The taskbar gets the same 10-pixel margin and two-pixel tolerance but no
                // validity or occlusion check.
                if (taskbarRect.Top >= footY - 2)
                {
                    if (nearestGround == null || taskbarRect.Top < nearestGround)
                    {
                        nearestGround = taskbarRect.Top;
                    }
                }
            }

            // 画面下部
            var screenBounds = WinForms.Screen.PrimaryScreen!.Bounds;
            int screenBottom = screenBounds.Height;
            
            // 足場候補がない場合や画面下端の方が近い場合は画面下端を使う
            if (nearestGround == null || screenBottom < nearestGround)
            {
                // The screen bottom is used when nothing was found or when it lies above every
                // found surface, and only if the feet are not already below it. With the feet
                // below the screen bottom and no other surface, the result is null.
                if (screenBottom >= footY)
                {
                    nearestGround = screenBottom;
                }
            }
            
            return nearestGround;
        }

        /// <summary>
        /// ドラッグ用: 足場となるウィンドウの矩形とハンドルを返す
        /// タスクバーの判定を厳しくして、過食いを防ぐ
        /// </summary>
        public (Rectangle rect, nint handle)? GetGroundWindowInfo(int x, int y, int characterHeight)
        {
            var windowRects = GetAllWindowRectsWithHandles();
            var taskbarInfo = GetTaskbarRectWithHandle();
            var taskbarRect = taskbarInfo.rect;
            var taskbarHandle = taskbarInfo.handle;
            int footY = y + characterHeight;
            
            (Rectangle rect, nint handle)? nearestGroundInfo = null;
            int nearestGroundDistance = int.MaxValue;

            // タスクバーチェック（厳しく：12ピクセル以内のみ、X範囲内）
            if (x >= taskbarRect.Left && x <= taskbarRect.Right)
            {
                // The taskbar is tested first, only within its exact horizontal span, and only
                // within 12 pixels of its top either above or below.
                int distanceY = Math.Abs(footY - taskbarRect.Top);
                if (distanceY <= 12 && distanceY < nearestGroundDistance)
                {
                    nearestGroundDistance = distanceY;
                    nearestGroundInfo = (taskbarRect, taskbarHandle);
                }
            }

            // ウィンドウチェック
            for (int i = 0; i < windowRects.Count; i++)
            {
                var (rect, handle) = windowRects[i];
                
                if (x >= rect.Left - 5 && x <= rect.Right + 5)
                {
                    int distanceY = Math.Abs(footY - rect.Top);
                    // Windows get a 5-pixel horizontal margin. A window replaces the current pick
                    // only when strictly closer, so on a tie the taskbar or the further-front
                    // window is kept.
                    if (distanceY <= 12 && distanceY < nearestGroundDistance)
                    {
                        // 有効かつ覆われていない場合のみ
                        if (!IsGroundInvalid(x, rect.Top, i) && !IsFloorOccludedByFrontWindow(x, rect.Top, characterHeight, i))
                        {
                            nearestGroundDistance = distanceY;
                            nearestGroundInfo = (rect, handle);
                        }
                    }
                }
            }

            return nearestGroundInfo;
        }

        /// <summary>
        /// ドラッグ着地用：現在の位置で足場がある場合の正確な足場Y座標を返す
        /// 足場がない場合はnullを返す
        /// </summary>
        public int? GetExactGroundY(int x, int y, int characterHeight)
        {
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int footY = y + characterHeight;
            int? exactGroundY = null;
            int nearestDistance = int.MaxValue;

            // ウィンドウチェック（厳密な位置）
            for (int i = 0; i < windowRects.Count; i++)
            {
                var rect = windowRects[i];
                
                if (x >= rect.Left && x <= rect.Right)
                {
                    int windowTop = rect.Top;
                    // The distance is signed, so a positive value means the feet are below the
                    // top. Only -3 to 3 qualifies and the closest valid window wins; footY 402
                    // matches a top at 400 (distance 2) but not one at 396 (distance 6).
                    int distance = footY - windowTop;
                    
                    // 厳密な判定（3ピクセル以内）
                    if (distance >= -3 && distance <= 3)
                    {
                        // 足場が有効かどうかもチェック
                        if (!IsGroundInvalid(x, windowTop, i) && !IsFloorOccludedByFrontWindow(x, windowTop, characterHeight, i))
                        {
                            int absDistance = Math.Abs(distance);
                            if (absDistance < nearestDistance)
                            {
                                nearestDistance = absDistance;
                                exactGroundY = windowTop;
                            }
                        }
                    }
                }
            }

            // タスクバーもチェック
            if (exactGroundY == null && taskbarRect.Width > 0)
            {
                // The taskbar is considered only when no window matched and only if its rect has
                // width; the fallback strip always does.
                int distance = footY - taskbarRect.Top;
                if (distance >= -3 && distance <= 3)
                {
                    if (x >= taskbarRect.Left && x <= taskbarRect.Right)
                    {
                        exactGroundY = taskbarRect.Top;
                    }
                }
            }

            // 画面下部をチェック
            if (exactGroundY == null)
            {
                var screenBounds = WinForms.Screen.PrimaryScreen!.Bounds;
                // As a last resort, the primary screen's bottom edge matches within the same three
                // pixels.
                int distance = footY - screenBounds.Height;
                if (distance >= -3 && distance <= 3)
                {
                    exactGroundY = screenBounds.Height;
                }
            }

            return exactGroundY;
        }

        public bool IsOnGround(int x, int y, int characterHeight)
        {
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int footY = y + characterHeight;

            // ウィンドウチェック
            for (int i = 0; i < windowRects.Count; i++)
            {
                var rect = windowRects[i];
                if (x >= rect.Left - 10 && x <= rect.Right + 10)
                {
                    // Looser than GetExactGroundY: it allows ±8 pixels and a 10-pixel horizontal
                    // margin, and returns on the first valid window. Windows get only the hit-test
                    // validity check, not the list-order occlusion check, and the taskbar and
                    // screen bottom get no check at all.
                    if (Math.Abs(footY - rect.Top) <= 8)
                    {
                        // 足場が有効かチェック
                        if (!IsGroundInvalid(x, rect.Top, i))
                            return true;
                    }
                }
            }

            // タスクバーチェック
            if (x >= taskbarRect.Left - 10 && x <= taskbarRect.Right + 10)
            {
                if (Math.Abs(footY - taskbarRect.Top) <= 8)
                {
                    return true;
                }
            }

            // 画面下部チェック
            var screenBounds = WinForms.Screen.PrimaryScreen!.Bounds;
            if (Math.Abs(footY - screenBounds.Height) <= 8)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 足元に実際の足場があるかどうかをチェック
        /// </summary>
        public bool HasActualGroundBelow(int x, int y, int characterHeight, int maxDistance = 10)
        {
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int footY = y + characterHeight;

            // 最も近いウィンドウを見つける
            Rectangle? nearestWindow = null;
            int nearestDistance = int.MaxValue;

            // 通常のウィンドウをチェック
            for (int i = 0; i < windowRects.Count; i++)
            {
                var rect = windowRects[i];
                
                // A window is a candidate only if it is at least 30x20, within three pixels of the
                // feet, inside its exact horizontal span, and passes both the validity and
                // occlusion checks.
                if (rect.Width >= 30 && rect.Height >= 20)
                {
                    int windowTop = rect.Top;
                    int distance = Math.Abs(footY - windowTop);
                    
                    // 許容距離内かつX範囲内のチェック
                    if (distance <= 3 && distance < nearestDistance && 
                        x >= rect.Left && x <= rect.Right && !IsGroundInvalid(x, windowTop, i) && !IsFloorOccludedByFrontWindow(x, windowTop, characterHeight, i))
                    {
                        nearestDistance = distance;
                        nearestWindow = rect;
                    }
                }
            }

            // タスクバーも最も近いかチェック
            if (taskbarRect.Width > 0 && taskbarRect.Height > 0)
            {
                int taskbarDistance = Math.Abs(footY - taskbarRect.Top);
                // A taskbar within three pixels sets the result regardless of any window match;
                // the return value only reports whether some surface was found.
                if (taskbarDistance <= 3 && x >= taskbarRect.Left && x <= taskbarRect.Right)
                {
                    nearestWindow = taskbarRect;
                }
            }

            // 最も近いウィンドウが見つかった場合のみ、実際の足場として認める
            return nearestWindow.HasValue;
        }

        public (int leftBoundary, int rightBoundary) GetWalkableRange(int x, int y, int characterHeight)
        {
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int footY = y + characterHeight;
            
            int leftBoundary = 0;
            // Starts from the whole primary screen width and narrows to the overlap of every
            // surface under the feet. A window spanning 200 to 900 and another spanning 500 to
            // 1200 give the range 500 to 900.
            int rightBoundary = WinForms.Screen.PrimaryScreen!.Bounds.Width;

            // 足場となるウィンドウを探す
            for (int i = 0; i < windowRects.Count; i++)
            {
                var rect = windowRects[i];
                
                // この床が消されていたり、前面のウィンドウで隠されているならスルー
                if (Math.Abs(footY - rect.Top) <= 3 && x >= rect.Left && x <= rect.Right && !IsGroundInvalid(x, rect.Top, i) && !IsFloorOccludedByFrontWindow(x, rect.Top, characterHeight, i))
                {
                    leftBoundary = Math.Max(leftBoundary, rect.Left);
                    rightBoundary = Math.Min(rightBoundary, rect.Right);
                }
            }

            // タスクバーもチェック
            if (Math.Abs(footY - taskbarRect.Top) <= 3 && x >= taskbarRect.Left && x <= taskbarRect.Right)
            {
                leftBoundary = Math.Max(leftBoundary, taskbarRect.Left);
                rightBoundary = Math.Min(rightBoundary, taskbarRect.Right);
            }

            return (leftBoundary, rightBoundary);
        }

        public bool CanClimb(int x, int y, out Rectangle? wallRect)
        {
            var windowRects = GetAllWindowRects();
            wallRect = null;

            foreach (var rect in windowRects)
            {
                // The first window in Z order whose left or right edge lies within five pixels of
                // x, with y inside its vertical span (both ends inclusive), becomes the wall.
                bool isLeftEdge = Math.Abs(x - rect.Left) <= 5 && y >= rect.Top && y <= rect.Bottom;
                bool isRightEdge = Math.Abs(x - rect.Right) <= 5 && y >= rect.Top && y <= rect.Bottom;

                if (isLeftEdge || isRightEdge)
                {
                    wallRect = rect;
                    return true;
                }
            }

            return false;
        }

        public bool CanRockClimb(int x, int y, out bool isLeftEdge, out Rectangle? nearestWindow)
        {
            // Screen edges are tested first: within five pixels of either side the method returns
            // true with no window. Otherwise it takes the first window in Z order that is at least
            // 100x80 and has its left or right edge within eight pixels of x, with y inside its
            // span. The left edge is tested before the right.
            var screenB = WinForms.Screen.PrimaryScreen!.Bounds;
            var windowRects = GetAllWindowRects();
            
            isLeftEdge = false;
            nearestWindow = null;

            // 画面端のチェック
            if (x <= 5)
            {
                isLeftEdge = true;
                nearestWindow = null;
                return true;
            }
            if (x >= screenB.Width - 5)
            {
                isLeftEdge = false;
                nearestWindow = null;
                return true;
            }

            // ウィンドウ端のチェック
            foreach (var rect in windowRects)
            {
                if (rect.Width < 100 || rect.Height < 80) continue;
                // 左端チェック
                if (Math.Abs(x - rect.Left) <= 8 && y >= rect.Top && y <= rect.Bottom)
                {
                    isLeftEdge = true;
                    nearestWindow = rect;
                    return true;
                }
                // 右端チェック
                if (Math.Abs(x - rect.Right) <= 8 && y >= rect.Top && y <= rect.Bottom)
                {
                    isLeftEdge = false;
                    nearestWindow = rect;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ウォールジャンプ可能かチェック（2つのウォールの間にいるか）
        /// </summary>
        public bool CanWallJump(int x, int y, out int leftWallX, out int rightWallX, out int targetY)
        {
            var screenB = WinForms.Screen.PrimaryScreen!.Bounds;
            var windowRects = GetAllWindowRects();
            
            leftWallX = -1;
            rightWallX = -1;
            targetY = y;

            // 左右のウォール候補を探す
            int bestLeftX = -1;
            Rectangle? leftWindow = null;
            bool foundLeft = false;
            
            // 左側のウォール（キャラクターの左にあるウィンドウの右端）
            foreach (var rect in windowRects)
            {
                // Left wall: among windows at least 100x80 whose vertical span, extended by 30
                // pixels each way, contains y, the right edge closest to x while still strictly
                // left of it.
                if (rect.Width < 100 || rect.Height < 80) continue;
                // キャラクターの左にあるウィンドウで、右端が最も近いものを探す
                if (rect.Right < x && rect.Right > bestLeftX && 
                    y >= rect.Top - 30 && y <= rect.Bottom + 30)
                {
                    bestLeftX = rect.Right;
                    leftWindow = rect;
                    foundLeft = true;
                }
            }
            
            // 左端チェック
            if (bestLeftX == -1 && x <= 120)
            {
                // With no window on the left and x within 120 pixels of the screen's left side,
                // the screen edge serves as the left wall, though foundLeft stays false.
                bestLeftX = 0;
            }

            // 右側のウォール（キャラクターの右にあるウィンドウの左端）
            int bestRightX = screenB.Width;
            Rectangle? rightWindow = null;
            bool foundRight = false;
            
            foreach (var rect in windowRects)
            {
                // Right wall: the nearest left edge strictly right of x. The search starts from
                // the screen width, so only windows whose left edge lies before it can win.
                if (rect.Width < 100 || rect.Height < 80) continue;
                // キャラクターの右にあるウィンドウで、左端が最も近いものを探す
                if (rect.Left > x && rect.Left < bestRightX &&
                    y >= rect.Top - 30 && y <= rect.Bottom + 30)
                {
                    bestRightX = rect.Left;
                    rightWindow = rect;
                    foundRight = true;
                }
            }
            
            // 右端チェック（画面右端付近でなければ、見つからない右ウォールは遠方として扱う）
            if (bestRightX != screenB.Width || x < screenB.Width - 120)
            {
                // When no right window was found, the screen's right side counts only if x is
                // within 120 pixels of it. Otherwise the wall is pushed 1000 pixels past the
                // screen so the distance test fails.
                if (!foundRight) bestRightX = screenB.Width + 1000;
            }

            // 少なくとも一方のウォールが見つかったかチェック
            if (!foundLeft && !foundRight)
            {
                // Screen edges alone never qualify; at least one real window wall is required.
                return false; // 両方のウォールが見つからない
            }

            // 2つのウォールの距離をチェック（30より大きく、220以下なら跨げる可能性あり）
            int wallDistance = bestRightX - bestLeftX;

            // 左右のウォールの距離が適切な場合のみウォールジャンプ可能
            if (wallDistance > 30 && wallDistance <= 220)
            {
                // For example, a left window edge at 400, a right window edge at 550 and x 470
                // give a distance of 150, which lies in (30, 220]. The walls are then 400 and 550,
                // and targetY is 50 pixels above the higher of y and the two window tops, clamped
                // at 0.
                leftWallX = bestLeftX;
                rightWallX = bestRightX;
                int minTop = y;
                if (leftWindow.HasValue) minTop = Math.Min(minTop, leftWindow.Value.Top);
                if (rightWindow.HasValue) minTop = Math.Min(minTop, rightWindow.Value.Top);
                targetY = Math.Max(0, minTop - 50); // ウォール上端より少し上を目標にする
                return true;
            }

            return false;
        }

        public bool CheckWallStillExists(int x, int y, bool wasLeftEdge, Rectangle? originalWindow)
        {
            // Refreshes once up front; the GetAllWindowRects call below then reuses that result
            // within the 33 ms window.
            UpdateIfNeeded();
            // With a window given, any current window whose left and top are each within 50 pixels
            // of the original counts as the same one. The character must then be within 15 pixels
            // of the recorded edge and within 10 pixels of the window's vertical span. Without a
            // window, only the matching screen side within 15 pixels counts, and a window that has
            // vanished or moved further yields false.
            if (originalWindow != null)
            {
                // 元のウィンドウがまだ同じ場所にあるか確認
                var currentRects = GetAllWindowRects();
                foreach (var rect in currentRects)
                {
                    // 同じウィンドウかチェック（位置とサイズがあまり変わっていない）
                    if (Math.Abs(rect.Left - originalWindow.Value.Left) < 50 &&
                        Math.Abs(rect.Top - originalWindow.Value.Top) < 50)
                    {
                        // 左端ならまだ左端にいるか
                        if (wasLeftEdge)
                        {
                            if (Math.Abs(x - rect.Left) <= 15 && 
                                y >= rect.Top - 10 && y <= rect.Bottom + 10)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            // 右端ならまだ右端にいるか
                            if (Math.Abs(x - rect.Right) <= 15 && 
                                y >= rect.Top - 10 && y <= rect.Bottom + 10)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            else
            {
                // 画面端の場合はまだ画面端にいるかチェック
                var screenB = WinForms.Screen.PrimaryScreen!.Bounds;
                if (wasLeftEdge && x <= 15) return true;
                if (!wasLeftEdge && x >= screenB.Width - 15) return true;
                return false;
            }
        }

        /// <summary>
        /// キャラクターがウィンドウに押しつぶされているかチェック
        /// </summary>
        public bool IsBeingCrushed(int x, int y, int characterWidth, int characterHeight)
        {
            UpdateIfNeeded();
            // キャラクターの中心点を計算
            int characterCenterX = x + characterWidth / 2;
            int characterBottom = y + characterHeight;
            
            // すべてのウィンドウをチェック
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            // Ignores windows that intersect the taskbar with a top no more than 10 pixels above
            // the taskbar's top. It also ignores a window whose top is within 8 pixels of the feet
            // and whose span includes the character's center.
            foreach (var rect in windowRects)
            {
                // タスクバーはスキップ
                if (rect.IntersectsWith(taskbarRect) && rect.Top >= taskbarRect.Top - 10)
                    continue;
                    
                // ウィンドウが足場として使われている（足元がウィンドウの上にある）場合はスキップ
                if (Math.Abs(characterBottom - rect.Top) <= 8 && 
                    characterCenterX >= rect.Left && characterCenterX <= rect.Right)
                {
                    continue;
                }
                
                // キャラクターとウィンドウの交差部分を計算
                int intersectLeft = Math.Max(x, rect.Left);
                int intersectRight = Math.Min(x + characterWidth, rect.Right);
                int intersectTop = Math.Max(y, rect.Top);
                int intersectBottom = Math.Min(y + characterHeight, rect.Bottom);
                
                // 交差部分がある場合
                if (intersectRight > intersectLeft && intersectBottom > intersectTop)
                {
                    // Crushing needs the overlap to exceed half of each dimension. A 32x32
                    // character needs more than 16 pixels of overlap both across and down, so
                    // exactly 16 does not count.
                    int intersectWidth = intersectRight - intersectLeft;
                    int intersectHeight = intersectBottom - intersectTop;
                    
                    // キャラクターの幅と高さの半分を超えて交差している場合は潰される
                    if (intersectWidth > characterWidth / 2 && intersectHeight > characterHeight / 2)
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// 他のウィンドウにジャンプできるかチェック
        /// </summary>
        public Rectangle? FindJumpableWindow(int x, int y, bool facingRight, int characterWidth)
        {
            var windowRects = GetAllWindowRects();
            Rectangle? bestTarget = null;
            double bestDistance = double.MaxValue;

            // Skips any window containing the character's position with 10 pixels of slack, then
            // any window lying behind the facing direction.
            foreach (var rect in windowRects)
            {
                // 現在のウィンドウをスキップ
                if (x >= rect.Left - 10 && x <= rect.Right + 10 &&
                    y >= rect.Top - 10 && y <= rect.Bottom + 10)
                    continue;

                // 進行方向にあるウィンドウのみ
                if (facingRight && rect.Left < x)
                    continue;
                if (!facingRight && rect.Right > x + characterWidth)
                    continue;

                // ジャンプ可能な距離内（約30〜200ピクセル）
                int targetX = facingRight ? rect.Left : rect.Right - characterWidth;
                // The landing point is the window's near edge: the left edge when facing right, or
                // the right edge minus the width when facing left. For Y, characterWidth is taken
                // off the window top.
                int targetY = rect.Top - characterWidth;
                
                double distanceX = Math.Abs(targetX - x);
                double distanceY = Math.Abs(targetY - y);
                // Facing right at (100, 500) with a window at left 200 and top 532, and a width of
                // 32, the target is (200, 500): distance 100, no penalty, score 100. A target
                // lying 60 pixels lower would have 120 added to its score.
                double distance = Math.Sqrt(distanceX * distanceX + distanceY * distanceY);

                // 横ジャンプ可能な範囲
                if (distance >= 30 && distance <= 200 && distanceY <= 100)
                {
                    // 高いところ（Y座標が小さい）を優先し、下方向のターゲットにはペナルティ
                    double score = distance + (targetY > y ? distanceY * 2 : 0);
                    // The lowest score wins, and on a tie the earlier, further-front window is
                    // kept.
                    if (score < bestDistance)
                    {
                        bestDistance = score;
                        bestTarget = rect;
                    }
                }
            }

            return bestTarget;
        }

        /// <summary>
        /// ロックよじのぼり開始条件: キャラクターが画面端かウィンドウ端にいる
        /// </summary>
        public bool CanStartRockClimb(int x, int y, int characterWidth, int characterHeight, out bool isLeftEdge, out Rectangle? targetWindow)
        {
            // Screen sides are tested against the character's left and right edges with 10 pixels
            // of slack, then windows in Z order. Y may start up to 20 pixels above a window's top.
            var screenB = WinForms.Screen.PrimaryScreen!.Bounds;
            var windowRects = GetAllWindowRects();
            
            isLeftEdge = false;
            targetWindow = null;

            // 画面端チェック
            if (x <= 10) // キャラクターの左端が画面左端10ピクセル以内
            {
                isLeftEdge = true; // 左端から開始
                return true;
            }
            if (x + characterWidth >= screenB.Width - 10) // キャラクターの右端が画面右端10ピクセル以内
            {
                isLeftEdge = false; // 右端から開始
                return true;
            }

            // ウィンドウ端チェック
            foreach (var rect in windowRects)
            {
                // 左端チェック（キャラクターの右端がウィンドウの左端近く）
                if (Math.Abs(x + characterWidth - rect.Left) <= 10 && y >= rect.Top - 20 && y <= rect.Bottom)
                {
                    // Here the character's right edge meets a window's left edge and isLeftEdge is
                    // returned as false; the mirrored case below returns true.
                    isLeftEdge = false; // 右端から開始（左端に吸着）
                    targetWindow = rect;
                    return true;
                }
                // 右端チェック（キャラクターの左端がウィンドウの右端近く）
                if (Math.Abs(x - rect.Right) <= 10 && y >= rect.Top - 20 && y <= rect.Bottom)
                {
                    isLeftEdge = true; // 左端から開始（右端に吸着）
                    targetWindow = rect;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 上方にウィンドウがあるかチェック（とびこえ等用）
        /// </summary>
        public bool HasWindowAbove(int x, int y, int characterWidth, int maxDistance, out int windowBottomY)
        {
            windowBottomY = 0;
            var windowRects = GetAllWindowRects();

            foreach (var rect in windowRects)
            {
                // Only windows at least 50x20 count. The first one in Z order whose bottom lies
                // above y and within maxDistance of it, and which overlaps the character
                // horizontally, supplies windowBottomY. For y 500 and maxDistance 100, bottoms
                // from 401 to 499 are accepted.
                if (rect.Width < 50 || rect.Height < 20) continue;
                
                // キャラクターの上方にあるウィンドウ
                if (rect.Bottom < y && rect.Bottom > y - maxDistance)
                {
                    // X座標が重なっているか
                    if (x + characterWidth > rect.Left && x < rect.Right)
                    {
                        windowBottomY = rect.Bottom;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 近くに壁があるかチェック（とびこえ等用）
        /// キャラクターの左右にウィンドウがあるか、画面端にいるかを判定
        /// </summary>
        public bool HasWallBeside(int x, int y, int characterWidth, int characterHeight, int maxDistance, out bool isLeftWall, out int wallX)
        {
            isLeftWall = false;
            wallX = 0;
            // Screen sides within 20 pixels win before any window and report wallX as 0 or as the
            // screen width.
            var windowRects = GetAllWindowRects();
            var screenB = WinForms.Screen.PrimaryScreen!.Bounds;

            // 画面端チェック
            if (x <= 20)
            {
                isLeftWall = true;
                wallX = 0;
                return true;
            }
            if (x + characterWidth >= screenB.Width - 20)
            {
                isLeftWall = false;
                wallX = screenB.Width;
                return true;
            }

            // ウィンドウ端チェック
            foreach (var rect in windowRects)
            {
                if (rect.Width < 100 || rect.Height < 80) continue;
                // キャラクターの高さ範囲内にあるか
                int footY = y + characterHeight;
                // 足元がウィンドウ上端に接している場合は壁とみなさない
                bool inRange = footY > rect.Top + 5 && y < rect.Bottom;
                // A window counts only when it overlaps the character's height band, with the feet
                // more than 5 below its top and the head above its bottom. It is also skipped when
                // the feet rest within -5 to +10 of its top while overlapping it horizontally.
                bool isFooterTouch = footY >= rect.Top - 5 && footY <= rect.Top + 10 && x + characterWidth > rect.Left && x < rect.Right;
                
                if (inRange && !isFooterTouch)
                {
                    // 左側の壁（キャラクターの左にあるウィンドウの右端）
                    int distToLeft = x - rect.Right;
                    // Gaps are measured from the character's side to the window edge, and anything
                    // from 5 pixels of overlap up to maxDistance of gap qualifies. With x 330 and
                    // a window right edge at 300, the gap of 30 passes for maxDistance 30.
                    if (distToLeft >= -5 && distToLeft <= maxDistance)
                    {
                        isLeftWall = true;
                        wallX = rect.Right;
                        return true;
                    }
                    
                    // 右側の壁（キャラクターの右にあるウィンドウの左端）
                    int distToRight = rect.Left - (x + characterWidth);
                    if (distToRight >= -5 && distToRight <= maxDistance)
                    {
                        isLeftWall = false;
                        wallX = rect.Left;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 環境情報を一括取得
        /// </summary>
        public EnvironmentInfo GetEnvironmentInfo(int x, int y, int characterWidth, int characterHeight)
        {
            // Fills each field from a separate query. HasWindowAbove runs twice, with a 100-pixel
            // reach for the overhead fields and a 60-pixel reach for the jump fields.
            var info = new EnvironmentInfo();

            // 上方のウィンドウチェック
            info.HasWindowAbove = HasWindowAbove(x, y, characterWidth, 100, out int windowAboveY);
            info.WindowAboveY = windowAboveY;

            // 近くに壁があるかチェック
            info.HasWallBeside = HasWallBeside(x, y, characterWidth, characterHeight, 30, out bool isLeftWall, out int wallX);
            info.IsLeftWall = isLeftWall;
            info.WallX = wallX;

            // ジャンプ可能なウィンドウがあるかチェック
            info.HasJumpableWindow = HasWindowAbove(x, y, characterWidth, 60, out int jumpTargetY);
            info.JumpTargetY = jumpTargetY;

            // とびこえターゲットが見つかるかチェック
            info.HasHighJumpTarget = FindHighJumpTarget(x, y, characterWidth, characterHeight, out int highJumpTargetY, out int highJumpTargetX);
            info.HighJumpTargetY = highJumpTargetY;
            info.HighJumpTargetX = highJumpTargetX;

            // 端に立っているかチェック
            info.IsAtEdge = IsAtWindowEdge(x, y, characterWidth, characterHeight, out bool isLeftEdge);
            info.EdgeIsLeft = isLeftEdge;

            return info;
        }

        /// <summary>
        /// とびこえターゲットを見つける
        /// </summary>
        public bool FindHighJumpTarget(int x, int y, int characterWidth, int characterHeight, out int targetY, out int targetX)
        {
            targetY = 0;
            targetX = 0;
            var windowRects = GetAllWindowRects();
            int characterCenterX = x + characterWidth / 2;

            // とびこえターゲット候補を探す
            foreach (var rect in windowRects)
            {
                if (rect.Width < 50 || rect.Height < 20) continue;
                
                // 現在位置よりも上にあるウィンドウ（100-250px上）
                int heightDiff = y - rect.Top;
                // For y 500, window tops from 250 to 400 are accepted. The character's center must
                // be within 150 pixels of either the left or the right edge, and the first such
                // window in Z order gives a target at its top center.
                if (heightDiff >= 100 && heightDiff <= 250)
                {
                    // X範囲が近いかチェック
                    int horizontalDist = Math.Min(
                        Math.Abs(characterCenterX - rect.Left),
                        Math.Abs(characterCenterX - rect.Right)
                    );
                    
                    if (horizontalDist < 150) // 150px未満
                    {
                        targetY = rect.Top;
                        targetX = rect.Left + rect.Width / 2;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ウィンドウ端に立っているかチェック
        /// </summary>
        public bool IsAtWindowEdge(int x, int y, int characterWidth, int characterHeight, out bool isLeftEdge)
        {
            isLeftEdge = false;
            var windowRects = GetAllWindowRects();
            var taskbarRect = GetTaskbarRect();
            int characterCenterX = x + characterWidth / 2;
            int footY = y + characterHeight;

            // Feet within five pixels of a top, with the center inside the first or last 20 pixels
            // of that top, count as standing at an edge; the left edge is checked first. No
            // validity or occlusion check is made, and the taskbar is tried only after all
            // windows.
            foreach (var rect in windowRects)
            {
                // ウィンドウの上に立っているか
                if (Math.Abs(footY - rect.Top) <= 5)
                {
                    // 左端（端から20px以内）
                    if (characterCenterX >= rect.Left && characterCenterX <= rect.Left + 20)
                    {
                        isLeftEdge = true;
                        return true;
                    }
                    // 右端（端から20px以内）
                    if (characterCenterX >= rect.Right - 20 && characterCenterX <= rect.Right)
                    {
                        isLeftEdge = false;
                        return true;
                    }
                }
            }

            // タスクバーの端チェック
            if (Math.Abs(footY - taskbarRect.Top) <= 5)
            {
                if (characterCenterX >= taskbarRect.Left && characterCenterX <= taskbarRect.Left + 20)
                {
                    isLeftEdge = true;
                    return true;
                }
                if (characterCenterX >= taskbarRect.Right - 20 && characterCenterX <= taskbarRect.Right)
                {
                    isLeftEdge = false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ランダムなウィンドウの上端を探す
        /// </summary>
        public (float x, float targetY)? FindRandomWindowTop()
        {
            var windowRects = GetAllWindowRectsWithHandles();
            if (windowRects.Count == 0) return null;

            // ランダムにウィンドウを試行して、安全な足場を探す
            var random = Random.Shared;
            // Makes up to 20 random picks, with repeats possible; when none passes the size and
            // occlusion tests, null is returned.
            for (int attempt = 0; attempt < 20; attempt++)
            {
                int winIndex = random.Next(windowRects.Count);
                var windowData = windowRects[winIndex];
                var rect = windowData.rect;
                if (rect.Width < 100 || rect.Height < 30) continue;

                // Random.Next excludes its upper bound, and windows reaching here are at least 100
                // wide, so X lands 20 to width-41 pixels in. A 300-wide window at left 100 gives X
                // from 120 to 359. A fixed height of 32 is used for both the occlusion test and
                // the returned Y.
                float targetX = rect.Left + random.Next(20, Math.Max(21, rect.Width - 40));
                int windowTop = rect.Top;

                // 前面にあるウィンドウによって隠されていないかチェック
                if (!IsFloorOccludedByFrontWindow((int)targetX, windowTop, 32, winIndex))
                {
                    float targetY = windowTop - 32;
                    return (targetX, targetY);
                }
            }
            return null;
        }

        /// <summary>
        /// ワイヤークライムのターゲット（到達地点）を探す
        /// </summary>
        public (float x, float y)? FindWireTarget(int x, int y, int characterWidth, int characterHeight)
        {
            var windowRects = GetAllWindowRects();
            var screenBounds = WinForms.Screen.PrimaryScreen!.Bounds;

            // 自分より上（30〜300px）かつX軸的に200px以内にあるウィンドウを探す
            foreach (var rect in windowRects)
            {
                if (rect.Width < 80 || rect.Height < 20) continue;

                // Compares horizontal centers. The first window in Z order that is at least 80x20,
                // with its top 30 to 300 pixels above y and its center within 200 pixels, is
                // chosen.
                int horizontalDist = Math.Abs((x + characterWidth / 2) - (rect.Left + rect.Width / 2));
                int verticalDist = y - rect.Top; // 正の値は上方向

                if (verticalDist >= 30 && verticalDist <= 300 && horizontalDist <= 200)
                {
                    // The halvings are integer divisions done before the float conversion, and the
                    // result places the character centered on the window's top edge.
                    float nx = rect.Left + rect.Width / 2 - characterWidth / 2;
                    float ny = rect.Top - characterHeight;
                    return (nx, ny);
                }
            }

            return null;
        }

        /// <summary>
        /// 大ジャンプのターゲットを探す
        /// </summary>
        public (float x, float y)? FindBigJumpTarget(int x, int y, int characterWidth, int characterHeight)
        {
            var windowRects = GetAllWindowRects();
            
            foreach (var rect in windowRects)
            {
                if (rect.Width < 60 || rect.Height < 20) continue;

                // Uses the same placement as FindWireTarget with tighter limits: the window must
                // be at least 60x20, its top 50 to 200 pixels above y, and the centers within 100
                // pixels.
                int horizontalDist = Math.Abs((x + characterWidth / 2) - (rect.Left + rect.Width / 2));
                int verticalDist = y - rect.Top; // 正の値は上方向

                if (verticalDist >= 50 && verticalDist <= 200 && horizontalDist <= 100)
                {
                    float nx = rect.Left + rect.Width / 2 - characterWidth / 2;
                    float ny = rect.Top - characterHeight;
                    return (nx, ny);
                }
            }

            return null;
        }


        // --- 4. ウィンドウ列挙で除外するクラス名 ---
        // 静的に保持することで、呼び出しのたびに new されるのを防ぎます。
        private static readonly HashSet<string> ExcludedExactClassNames = new HashSet<string>(StringComparer.Ordinal)
        {
            "Progman", "WorkerW", "SHELLDLL_DefView", "SysListView32", "FolderView",
            "SysHeader32", "DirectUIHWND", "DesktopWindowXamlSource", "NotifyIconOverflowWindow",
            "Windows.UI.Core.CoreWindow", "Windows.UI.Composition.DesktopWindowContentBridge",
            "Shell_TrayWnd", "Shell_SecondaryTrayWnd", "tooltips_class32", "ToolTip",
            "#32768", "#32770", "DropDown", "Popup", "PopupHost",
            "Chrome_WidgetWin_2", "MozillaDropShadowWindowClass"
        };

        // --- 5. 足場・覆い判定で調べるY方向のオフセット ---
        private static readonly int[] _groundInvalidCheckOffsets = new[] { 3, 10, 20, 35 };
        /// <summary>
        /// These offsets are relative to the feet line, so -2 samples just above it; the
        /// IsGroundInvalid offsets all lie below the platform top.
        /// </summary>
        private static readonly int[] _coveredCheckYOffsets = new[] { -2, 2, 8, 15 };

        /// <summary>
        /// Passed by value to WindowFromPoint; its two ints in declared order match the native
        /// POINT layout.
        /// </summary>
        private struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// The field order matches the native RECT, and Marshal.SizeOf of this struct is the size
        /// handed to DwmGetWindowAttribute.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
