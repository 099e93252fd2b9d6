/*
 * Stand-in for the Windows DLLs USER32 and GDI32, which these machines do not have.
 * Built once per name by the Makefile (-DUSER32 with libX11, -DGDI32), with only the
 * calls the C# code makes. PostMessage hands the message to Mono's X11 driver as the
 * ClientMessage it uses for its own posted messages, so it reaches the window's WndProc.
 * An X11 window has no system menu, so the menu calls only answer, as do the GDI calls
 * (the handle Mono gives for a font stays its Font's own). Each call logs one
 * line to stderr.
 */
#include <stdio.h>
#include <string.h>
#ifdef USER32
#include <X11/Xlib.h>
#endif

typedef int BOOL;
#define TRUE 1
#define FALSE 0

#ifdef USER32
BOOL PostMessage(void *hWnd, unsigned int Msg, void *wParam, void *lParam)
{
    XEvent ev;
    Status sent = 0;
    Display *display = XOpenDisplay(NULL);
    if (display != NULL) {
        memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.display = display;
        ev.xclient.window = (Window) hWnd;
        ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = (long) hWnd;
        ev.xclient.data.l[1] = (long) Msg;
        ev.xclient.data.l[2] = (long) wParam;
        ev.xclient.data.l[3] = (long) lParam;
        sent = XSendEvent(display, (Window) hWnd, False, NoEventMask, &ev);
        XFlush(display);
        XCloseDisplay(display);
    }
    fprintf(stderr, "CV17 stand-in: PostMessage(%p, 0x%04x, %p, %p) -> %s\n", hWnd, Msg, wParam, lParam,
            sent ? "TRUE" : "FALSE");
    return sent ? TRUE : FALSE;
}

void *GetSystemMenu(void *hWnd, unsigned int bRevert)
{
    fprintf(stderr, "CV17 stand-in: GetSystemMenu(%p, %u) -> %p\n", hWnd, bRevert, hWnd);
    return hWnd;
}

BOOL AppendMenu(void *hMenu, unsigned int uFlags, unsigned int uIDNewItem, const char *lpNewItem)
{
    fprintf(stderr, "CV17 stand-in: AppendMenu(%p, 0x%x, %u, \"%s\") -> TRUE\n", hMenu, uFlags, uIDNewItem,
            lpNewItem ? lpNewItem : "");
    return TRUE;
}

BOOL SetForegroundWindow(void *hWnd)
{
    fprintf(stderr, "CV17 stand-in: SetForegroundWindow(%p) -> TRUE\n", hWnd);
    return TRUE;
}

BOOL ShowWindow(void *hWnd, int nCmdShow)
{
    fprintf(stderr, "CV17 stand-in: ShowWindow(%p, %d) -> TRUE\n", hWnd, nCmdShow);
    return TRUE;
}
#endif

#ifdef GDI32
void *SelectObject(void *hDC, void *hObject)
{
    fprintf(stderr, "CV17 stand-in: SelectObject(%p, %p) -> 0\n", hDC, hObject);
    return NULL;
}

BOOL DeleteObject(void *hObject)
{
    fprintf(stderr, "CV17 stand-in: DeleteObject(%p) -> TRUE\n", hObject);
    return TRUE;
}
#endif
