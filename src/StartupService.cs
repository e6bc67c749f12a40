/*
 * Makes the app start at sign-in by keeping one shortcut file in the user's Startup folder,
 * written and read through the WScript.Shell COM object by late-bound reflection. Package
 * detection through the Win32 package family name call decides the shortcut's target, arguments
 * and working directory in both RegisterAsync and RepairIfNeeded. Registration state is only
 * whether that file exists: registering writes it, unregistering deletes it, and repair rewrites
 * it when its stored target looks stale. The public async methods report failure as a localized
 * message tuple.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using Windows.Services.Store;
using WinRT.Interop;

namespace PictoRoam
{
    // Startup registration through a shortcut in the user's Startup folder.
    // Packaged (MSIX) builds launch through Explorer's shell:AppsFolder entry;
    // other builds point the shortcut at the current executable.
    public static class StartupService
    {
        private const string AppTitle = "PictoRoam";
        /// <summary>
        /// Application Id from the package manifest, joined to the family name with '!' to form the
        /// id that shell:AppsFolder launches.
        /// </summary>
        private const string AppIdInManifest = "App";
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int APPMODEL_ERROR_NO_PACKAGE = 15700;

        /// <summary>
        /// Computed once from the Startup folder; register, unregister, repair and IsRegistered all
        /// use this single fixed path.
        /// </summary>
        private static readonly string _lnkFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Startup),
            "PictoRoam.lnk");

        // ───────────────────────── Package detection ─────────────────────────

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurrentPackageFamilyName(
            ref uint packageFamilyNameLength,
            StringBuilder packageFamilyName);

        private static string GetPackageFamilyName()
        {
            try
            {
                uint length = 0;
                // The first call, with zero length and no buffer, only asks for the required size;
                // for a packaged process it returns ERROR_INSUFFICIENT_BUFFER and sets length to
                // the needed character count.
                int result = GetCurrentPackageFamilyName(ref length, null);

                if (result == APPMODEL_ERROR_NO_PACKAGE)
                    return null;
                if (result != ERROR_INSUFFICIENT_BUFFER)
                    return null;

                // The second call fills a buffer of the reported capacity. Any other code, or any
                // exception from the interop calls, yields null, which callers read as unpackaged.
                var sb = new StringBuilder((int)length);
                result = GetCurrentPackageFamilyName(ref length, sb);
                return result == ERROR_SUCCESS ? sb.ToString() : null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Not cached: each read repeats both native calls.
        /// </summary>
        public static bool IsPackaged => GetPackageFamilyName() != null;

        // ───────────────────────── Shortcut paths ─────────────────────────

        private static string ExplorerPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");

        private static string GetExecutablePath()
        {
            // ProcessPath can be null; in that case the path falls back to PictoRoam.exe in the
            // app's base directory.
            return Environment.ProcessPath ??
                   Path.Combine(AppContext.BaseDirectory, "PictoRoam.exe");
        }

        private static string ReadShortcutTarget(string shortcutPath)
        {
            object shell = null;
            object shortcut = null;
            try
            {
                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null) return null;
                shell = Activator.CreateInstance(shellType);
                if (shell == null) return null;
                // CreateShortcut with an existing path loads that shortcut's stored settings,
                // which is how its target is read back without writing anything.
                shortcut = shellType.InvokeMember(
                    "CreateShortcut",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    shell,
                    new object[] { shortcutPath });

                if (shortcut == null) return null;
                object target = shortcut.GetType().InvokeMember(
                    "TargetPath",
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    shortcut,
                    null);
                // Any failure, including a missing COM class, ends as null, which RepairIfNeeded
                // takes to mean there is nothing to repair.
                return target as string;
            }
            catch { return null; }
            finally
            {
                // Both COM objects are released in finally, the shortcut before the shell that
                // created it, on success and on failure alike.
                if (shortcut != null) Marshal.FinalReleaseComObject(shortcut);
                if (shell != null) Marshal.FinalReleaseComObject(shell);
            }
        }

        /// <summary>
        /// Unlike ReadShortcutTarget, this throws on failure so callers can show the message.
        /// Saving to an existing path overwrites that shortcut, which RepairIfNeeded relies on.
        /// </summary>
        private static void WriteShortcut(string shortcutPath, string targetPath, string arguments, string workingDirectory)
        {
            object shell = null;
            object shortcut = null;
            try
            {
                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null)
                    throw new InvalidOperationException("WScript.Shell is not available.");

                shell = Activator.CreateInstance(shellType) ??
                    throw new InvalidOperationException("Failed to create WScript.Shell instance.");
                shortcut = shellType.InvokeMember(
                    "CreateShortcut",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    shell,
                    new object[] { shortcutPath }) ??
                    throw new InvalidOperationException("Failed to create shortcut object.");

                Type shortcutType = shortcut.GetType();
                shortcutType.InvokeMember(
                    "TargetPath",
                    System.Reflection.BindingFlags.SetProperty,
                    null,
                    shortcut,
                    new object[] { targetPath });
                // A null argument string or working directory is stored as an empty string; the
                // packaged case passes no working directory and the unpackaged case passes no
                // arguments.
                shortcutType.InvokeMember(
                    "Arguments",
                    System.Reflection.BindingFlags.SetProperty,
                    null,
                    shortcut,
                    new object[] { arguments ?? "" });
                shortcutType.InvokeMember(
                    "WorkingDirectory",
                    System.Reflection.BindingFlags.SetProperty,
                    null,
                    shortcut,
                    new object[] { workingDirectory ?? "" });
                // Nothing reaches disk until Save, so all three properties must be set before it.
                shortcutType.InvokeMember(
                    "Save",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    shortcut,
                    null);
            }
            finally
            {
                if (shortcut != null) Marshal.FinalReleaseComObject(shortcut);
                if (shell != null) Marshal.FinalReleaseComObject(shell);
            }
        }

        // ───────────────────────── Public API ─────────────────────────

        public static bool IsRegistered => File.Exists(_lnkFile);

        public static async Task<(bool Success, string Message)> RegisterAsync()
        {
            try
            {
                string target;
                string args;
                string workDir;

                string pkg = GetPackageFamilyName();
                if (pkg != null)
                {
                    // MSIX: Explorer → shell:AppsFolder\Family!App
                    target = ExplorerPath;
                    args = $"shell:AppsFolder\\{pkg}!{AppIdInManifest}";
                    workDir = null;
                }
                else
                {
                    // Non-MSIX: direct executable path
                    target = GetExecutablePath();
                    args = null;
                    workDir = Path.GetDirectoryName(target);
                }

                // The COM work runs on a thread-pool thread so the awaiting caller is not blocked;
                // its exceptions surface at the await and reach the catch below.
                await Task.Run(() => WriteShortcut(_lnkFile, target, args, workDir));

                // Success is judged by the file being present afterwards.
                if (File.Exists(_lnkFile))
                    return (true, Localization.StartupRegistered);

                return (false, Localization.IsJapanese
                    ? "スタートアップへの登録に失敗しました。"
                    : "Failed to register to startup.");
            }
            catch (Exception ex)
            {
                string msg = Localization.IsJapanese
                    ? $"スタートアップへの登録に失敗しました。\n({ex.Message})"
                    : $"Failed to register to startup.\n({ex.Message})";
                return (false, msg);
            }
        }

        public static async Task<(bool Success, string Message)> UnregisterAsync()
        {
            try
            {
                // A missing shortcut counts as already unregistered, so this returns success
                // without deleting anything.
                if (File.Exists(_lnkFile))
                    await Task.Run(() => File.Delete(_lnkFile));

                return (true, Localization.StartupUnregistered);
            }
            catch (Exception ex)
            {
                string msg = Localization.IsJapanese
                    ? $"スタートアップからの削除に失敗しました。\n({ex.Message})"
                    : $"Failed to remove from startup.\n({ex.Message})";
                return (false, msg);
            }
        }

        public static void RepairIfNeeded()
        {
            // If shortcut does not exist, user simply never registered.
            try
            {
                // Runs synchronously, swallows every exception, and acts only when a shortcut
                // exists with a non-empty readable target.
                if (!File.Exists(_lnkFile)) return;
                string currentTarget = ReadShortcutTarget(_lnkFile);
                if (string.IsNullOrEmpty(currentTarget)) return;

                string pkg = GetPackageFamilyName();
                if (pkg != null)
                {
                    // MSIX binary moves on update: repair if target contains \WindowsApps\
                    if (currentTarget.IndexOf(@"\WindowsApps\", StringComparison.OrdinalIgnoreCase) < 0)
                        return;
                    WriteShortcut(_lnkFile, ExplorerPath,
                        $"shell:AppsFolder\\{pkg}!{AppIdInManifest}", null);
                }
                else
                {
                    // Non-MSIX: if target still exists, no repair needed
                    if (File.Exists(currentTarget)) return;

                    string exePath = GetExecutablePath();
                    if (string.IsNullOrEmpty(exePath)) return;
                    WriteShortcut(_lnkFile, exePath, null, Path.GetDirectoryName(exePath));
                }
            }
            catch { /* silent at startup */ }
        }
    }
}
