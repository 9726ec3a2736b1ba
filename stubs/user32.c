/*
 * Stand-in for the Windows user32.dll calls LorvoTo makes, for running it under Mono on Linux (X11).
 *
 * Mono looks up DllImport("user32.dll") as libuser32.so on the library path, so this file is built
 * to libuser32.so and its folder is put on LD_LIBRARY_PATH; the program's code stays unchanged.
 *
 * GetLastInputInfo: the time of the last keyboard or mouse input on the X display ($DISPLAY), from
 *   the MIT-SCREEN-SAVER extension's idle time, in the clock of Mono's Environment.TickCount
 *   (CLOCK_MONOTONIC_COARSE, milliseconds, cut to 32 bits).
 * EnumWindows, GetClassName, GetWindowThreadProcessId, PostMessage: this desktop has no Win32
 *   dialog windows, so there is nothing to enumerate, no class name or owner and no window to post
 *   to.
 *
 * Build: gcc -shared -fPIC -O2 -o libuser32.so user32.c -lXss -lX11
 */
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct
{
    unsigned int cbSize;
    unsigned int dwTime;
} LASTINPUTINFO;

typedef int (*WNDENUMPROC)(void *hWnd, void *lParam);

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    static Display *display;
    static XScreenSaverInfo *info;
    struct timespec now;
    int event_base, error_base;

    if (!display)
    {
        display = XOpenDisplay(NULL);
        if (!display)
            return 0;
        if (!XScreenSaverQueryExtension(display, &event_base, &error_base))
        {
            XCloseDisplay(display);
            display = NULL;
            return 0;
        }
        info = XScreenSaverAllocInfo();
    }

    if (!XScreenSaverQueryInfo(display, DefaultRootWindow(display), info))
        return 0;

    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    plii->dwTime = (unsigned int)(now.tv_sec * 1000LL + now.tv_nsec / 1000000) - (unsigned int)info->idle;
    return 1;
}

int EnumWindows(WNDENUMPROC lpEnumFunc, void *lParam)
{
    return 1;
}

int GetClassName(void *hWnd, char *lpClassName, int nMaxCount)
{
    if (nMaxCount > 0)
        lpClassName[0] = 0;
    return 0;
}

unsigned int GetWindowThreadProcessId(void *hWnd, unsigned int *lpdwProcessId)
{
    if (lpdwProcessId)
        *lpdwProcessId = 0;
    return 0;
}

int PostMessage(void *hWnd, int Msg, void *wParam, void *lParam)
{
    return 0;
}
