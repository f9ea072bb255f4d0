/* Stand-in for Windows' user32 (RegisterWindowMessage, PostMessage) as NativeMethods calls it,
 * over X11. Built into libuser32.so beside the exe, where Mono looks for "user32".
 * RegisterWindowMessage: 0xC000 plus the X atom of the name, so every process on the display agrees.
 * PostMessage: an X ClientMessage of type _SWF_PostMessageAtom with data {window, msg, wParam, lParam},
 * which Mono's X11 driver hands to that window's WndProc; HWND_BROADCAST sends it to each child of
 * each top-level window (Mono's form handle is the client window inside the top-level one). */
#include <X11/Xlib.h>

#define HWND_BROADCAST 0xffff

int RegisterWindowMessage(const char *name)
{
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    int id = 0xC000 + (int)XInternAtom(display, name, False);
    XCloseDisplay(display);
    return id;
}

static void post(Display *display, Atom type, Window window, long msg, long wparam, long lparam)
{
    XEvent event = { 0 };
    event.xclient.type = ClientMessage;
    event.xclient.window = window;
    event.xclient.message_type = type;
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)window;
    event.xclient.data.l[1] = msg;
    event.xclient.data.l[2] = wparam;
    event.xclient.data.l[3] = lparam;
    XSendEvent(display, window, False, NoEventMask, &event);
}

/* A window may go between listing and sending: its BadWindow must not end the process. */
static int ignoreError(Display *display, XErrorEvent *error) { return 0; }

int PostMessage(long hwnd, int msg, long wparam, long lparam)
{
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    int (*oldHandler)(Display *, XErrorEvent *) = XSetErrorHandler(ignoreError);
    Atom type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    if (hwnd == HWND_BROADCAST)
    {
        Window root, parent, *tops = NULL, *children = NULL;
        unsigned int topCount = 0, childCount = 0;
        XQueryTree(display, DefaultRootWindow(display), &root, &parent, &tops, &topCount);
        for (unsigned int i = 0; i < topCount; i++)
        {
            if (!XQueryTree(display, tops[i], &root, &parent, &children, &childCount))
                continue;
            for (unsigned int j = 0; j < childCount; j++)
                post(display, type, children[j], msg, wparam, lparam);
            if (children)
                XFree(children);
        }
        if (tops)
            XFree(tops);
    }
    else
        post(display, type, (Window)hwnd, msg, wparam, lparam);
    XSync(display, False);
    XSetErrorHandler(oldHandler);
    XCloseDisplay(display);
    return 1;
}
