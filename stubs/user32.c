/*
 * Stand-in for the two calls the program makes to user32.dll, which Mono lacks, built as
 * libuser32.so against Xlib. FindWindow looks for the X window whose title (_NET_WM_NAME, else
 * WM_NAME) is the given text; PostMessage with WM_CLOSE asks that window to close with a
 * WM_DELETE_WINDOW client message, which Mono's Windows Forms turns into WM_CLOSE. Mono passes the
 * strings as UTF-8.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <stdlib.h>
#include <string.h>

#define WM_CLOSE 0x0010

static Display *display;

/* A window that goes away during the search gives an X error, which must not end the program.
 * Mono sets a handler of its own, so this one stands only while the search runs. */
static int ignore_error(Display *d, XErrorEvent *e)
{
    (void)d;
    (void)e;
    return 0;
}

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static int has_title(Window w, const char *title)
{
    Atom net_wm_name = XInternAtom(display, "_NET_WM_NAME", False);
    Atom type;
    int format, same = 0;
    unsigned long count, after;
    unsigned char *name = NULL;
    char *wm_name = NULL;

    if (XGetWindowProperty(display, w, net_wm_name, 0, 1024, False, AnyPropertyType, &type, &format,
                           &count, &after, &name) == Success && name) {
        same = strcmp((char *)name, title) == 0;
        XFree(name);
        return same;
    }
    if (XFetchName(display, w, &wm_name) && wm_name) {
        same = strcmp(wm_name, title) == 0;
        XFree(wm_name);
    }
    return same;
}

static Window find(Window w, const char *title)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;

    if (has_title(w, title))
        return w;
    if (!XQueryTree(display, w, &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++)
        found = find(children[i], title);
    if (children)
        XFree(children);
    return found;
}

void *FindWindowA(const char *class_name, const char *window_name)
{
    int (*old_handler)(Display *, XErrorEvent *);
    Window found;

    (void)class_name;
    if (!window_name || !open_display())
        return NULL;
    old_handler = XSetErrorHandler(ignore_error);
    found = find(DefaultRootWindow(display), window_name);
    XSync(display, False);
    XSetErrorHandler(old_handler);
    return (void *)found;
}

int PostMessageA(void *hwnd, int msg, void *wparam, void *lparam)
{
    XEvent event;

    (void)wparam;
    (void)lparam;
    if (msg != WM_CLOSE || !hwnd || !open_display())
        return 0;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = XInternAtom(display, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, (Window)hwnd, False, NoEventMask, &event);
    XFlush(display);
    return 1;
}
