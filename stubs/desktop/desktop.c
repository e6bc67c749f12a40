/*
 * Stand-in for the Windows desktop (user32.dll, dwmapi.dll, kernel32.dll) that WindowEnumerator,
 * MainForm and StartupService call through DllImport. Mono loads this library for those names
 * (libuser32.dll.so, libdwmapi.dll.so, libkernel32.dll.so beside the assembly). Only the
 * functions the program calls.
 *
 * The desktop is a plain-text layout file named by PICTOROAM_DESKTOP_LAYOUT: one top-level window
 * a line, front-most first, "left top width height [tool] [nocaption] class title...": "tool"
 * gives the window the tool-window style, "nocaption" takes its caption away; lines starting with
 * # are skipped. A window of class Shell_TrayWnd is the taskbar. The file is read again at each
 * EnumWindows and FindWindow(Ex). Idle time comes from the X display (MIT-SCREEN-SAVER).
 * No package identity is ever reported: a Store install counts as licensed.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef intptr_t HWND;
typedef int BOOL;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t x, y; } POINT;
typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;
typedef BOOL (*WNDENUMPROC)(HWND, intptr_t);

#define MAX_WINDOWS 256
#define FIRST_HANDLE 0x1000
#define DESKTOP_HANDLE 0x10
#define WS_CAPTION 0x00C00000
#define WS_VISIBLE 0x10000000
#define WS_EX_TOOLWINDOW 0x80
#define GWL_STYLE -16
#define GWL_EXSTYLE -20
#define DWMWA_EXTENDED_FRAME_BOUNDS 9
#define DWMWA_CLOAKED 14
#define E_HANDLE ((int)0x80070006)
#define APPMODEL_ERROR_NO_PACKAGE 15700

typedef struct { RECT rect; int style, exstyle; char cls[256]; char title[256]; } TopWindow;
static TopWindow windows[MAX_WINDOWS];
static int window_count;

/* Reads the layout file again; with none, the desktop is empty. */
static void load_layout(void)
{
    window_count = 0;
    const char *path = getenv("PICTOROAM_DESKTOP_LAYOUT");
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f) return;
    char line[1024];
    while (window_count < MAX_WINDOWS && fgets(line, sizeof line, f)) {
        TopWindow *w = &windows[window_count];
        int x, y, width, height, n = 0;
        if (line[0] == '#' || sscanf(line, "%d %d %d %d %n", &x, &y, &width, &height, &n) < 4)
            continue;
        char *p = line + n;
        w->style = WS_VISIBLE | WS_CAPTION;
        w->exstyle = 0;
        for (;;) {
            n = 0;
            if (sscanf(p, "%255s %n", w->cls, &n) < 1) break;
            p += n;
            if (!strcmp(w->cls, "tool")) w->exstyle |= WS_EX_TOOLWINDOW;
            else if (!strcmp(w->cls, "nocaption")) w->style &= ~WS_CAPTION;
            else break;
        }
        if (!n) continue;
        snprintf(w->title, sizeof w->title, "%s", p);
        w->title[strcspn(w->title, "\r\n")] = 0;
        w->rect = (RECT){ x, y, x + width, y + height };
        window_count++;
    }
    fclose(f);
}

static TopWindow *find(HWND h)
{
    if (h < FIRST_HANDLE || h >= FIRST_HANDLE + window_count) return NULL;
    return &windows[h - FIRST_HANDLE];
}

static HWND find_after(HWND after, const char *cls, const char *title)
{
    load_layout();
    int start = after ? (int)(after - FIRST_HANDLE) + 1 : 0;
    for (int i = start < 0 ? 0 : start; i < window_count; i++)
        if ((!cls || !strcmp(cls, windows[i].cls)) && (!title || !strcmp(title, windows[i].title)))
            return FIRST_HANDLE + i;
    return 0;
}

static void copy_text(const char *text, char *out, int max)
{
    if (!out || max <= 0) return;
    snprintf(out, (size_t)max, "%s", text);
}

/* ---- user32 ---- */

BOOL EnumWindows(WNDENUMPROC proc, intptr_t lparam)
{
    load_layout();
    int count = window_count;
    for (int i = 0; i < count; i++)
        if (!proc(FIRST_HANDLE + i, lparam)) break;
    return 1;
}

BOOL GetWindowRect(HWND h, RECT *rect)
{
    TopWindow *w = find(h);
    if (!w) return 0;
    *rect = w->rect;
    return 1;
}

BOOL IsWindowVisible(HWND h) { return find(h) != NULL; }
BOOL IsIconic(HWND h) { (void)h; return 0; }

int GetClassName(HWND h, char *out, int max)
{
    TopWindow *w = find(h);
    copy_text(w ? w->cls : "", out, max);
    return w ? (int)strlen(out) : 0;
}

int GetWindowText(HWND h, char *out, int max)
{
    TopWindow *w = find(h);
    copy_text(w ? w->title : "", out, max);
    return w ? (int)strlen(out) : 0;
}

HWND FindWindow(const char *cls, const char *title) { return find_after(0, cls, title); }

HWND FindWindowEx(HWND parent, HWND after, const char *cls, const char *title)
{
    return parent ? 0 : find_after(after, cls, title);
}

HWND GetParent(HWND h) { (void)h; return 0; }
HWND GetAncestor(HWND h, unsigned flags) { (void)flags; return h; }
HWND GetDesktopWindow(void) { return DESKTOP_HANDLE; }
HWND GetShellWindow(void) { return 0; }

unsigned GetWindowThreadProcessId(HWND h, uint32_t *pid)
{
    (void)h;
    if (pid) *pid = 0;
    return 0;
}

int GetWindowLong(HWND h, int index)
{
    TopWindow *w = find(h);
    return !w ? 0 : index == GWL_STYLE ? w->style : index == GWL_EXSTYLE ? w->exstyle : 0;
}

int SetWindowLong(HWND h, int index, int value) { (void)value; return GetWindowLong(h, index); }

HWND WindowFromPoint(POINT p)
{
    for (int i = 0; i < window_count; i++) {
        RECT r = windows[i].rect;
        if (p.x >= r.left && p.x < r.right && p.y >= r.top && p.y < r.bottom)
            return FIRST_HANDLE + i;
    }
    return DESKTOP_HANDLE;
}

/* dwTime is the monotonic clock in milliseconds (Mono's TickCount base) less the X idle time. */
BOOL GetLastInputInfo(LASTINPUTINFO *info)
{
    static Display *display;
    static XScreenSaverInfo *saver;
    unsigned long idle = 0;
    if (!display) display = XOpenDisplay(NULL);
    if (display && !saver) saver = XScreenSaverAllocInfo();
    if (display && saver && XScreenSaverQueryInfo(display, DefaultRootWindow(display), saver))
        idle = saver->idle;
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    info->dwTime = (uint32_t)((uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000 - idle);
    return 1;
}

/* ---- dwmapi ---- */

int DwmGetWindowAttribute(HWND h, int attribute, void *value, int size)
{
    TopWindow *w = find(h);
    if (!w) return E_HANDLE;
    if (attribute == DWMWA_EXTENDED_FRAME_BOUNDS && size >= (int)sizeof(RECT))
        *(RECT *)value = w->rect;
    else if (attribute == DWMWA_CLOAKED && size >= (int)sizeof(int))
        *(int *)value = 0;
    return 0;
}

/* ---- kernel32 ---- */

unsigned GetCurrentProcessId(void) { return (unsigned)getpid(); }

int GetCurrentPackageFamilyName(uint32_t *length, void *name)
{
    (void)name;
    if (length) *length = 0;
    return APPMODEL_ERROR_NO_PACKAGE;
}
