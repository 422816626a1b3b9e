/*
 * STAND-IN: libuser32.so stands in for the window functions of the Windows user32.dll that the
 * IO Monitor programs import to bring a running instance forward. They are done on X11 here;
 * a window handle is an X window id. Mono loads this library when it lies beside the exe.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 */
#include <string.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>

static Display *display(void)
{
    static Display *d = NULL;
    if (d == NULL)
        d = XOpenDisplay(NULL);
    return d;
}

static int title_is(Display *d, Window w, const char *title)
{
    char *name = NULL;
    int same = 0;
    if (XFetchName(d, w, &name) && name != NULL) {
        same = strcmp(name, title) == 0;
        XFree(name);
    }
    return same;
}

/* Finds a mapped top-level window whose title is exactly lpWindowName; 0 when there is none. */
int FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Display *d = display();
    Window root, parent, *children = NULL;
    unsigned int count, i;
    int found = 0;
    (void) lpClassName;
    if (d == NULL || lpWindowName == NULL)
        return 0;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++) {
        XWindowAttributes attributes;
        if (XGetWindowAttributes(d, children[i], &attributes) && attributes.map_state == IsViewable
            && title_is(d, children[i], lpWindowName))
            found = (int) children[i];
    }
    if (children != NULL)
        XFree(children);
    return found;
}

/* A window is iconic when its WM_STATE says so, or when it is not mapped. */
int IsIconic(int hwnd)
{
    Display *d = display();
    Atom wmState = XInternAtom(d, "WM_STATE", False), type;
    int format, iconic;
    unsigned long items, after;
    unsigned char *data = NULL;
    XWindowAttributes attributes;
    if (XGetWindowProperty(d, (Window) hwnd, wmState, 0, 2, False, wmState, &type, &format, &items, &after, &data)
        == Success && data != NULL && items > 0) {
        iconic = ((long *) data)[0] == IconicState;
        XFree(data);
        return iconic;
    }
    if (data != NULL)
        XFree(data);
    return XGetWindowAttributes(d, (Window) hwnd, &attributes) && attributes.map_state != IsViewable;
}

int ShowWindow(int hwnd, int nCmdShow)
{
    Display *d = display();
    if (nCmdShow == 0)
        XUnmapWindow(d, (Window) hwnd);
    else
        XMapWindow(d, (Window) hwnd);
    XFlush(d);
    return 1;
}

int OpenIcon(int hwnd)
{
    Display *d = display();
    XMapRaised(d, (Window) hwnd);
    XFlush(d);
    return 1;
}

int BringWindowToTop(int hwnd)
{
    Display *d = display();
    XRaiseWindow(d, (Window) hwnd);
    XFlush(d);
    return 1;
}

int SetForegroundWindow(int hwnd)
{
    Display *d = display();
    XRaiseWindow(d, (Window) hwnd);
    XSetInputFocus(d, (Window) hwnd, RevertToParent, CurrentTime);
    XFlush(d);
    return 1;
}

/* There are no owned pop-ups to track here; the window itself is the last active one. */
int GetLastActivePopup(int hwndOwner)
{
    return hwndOwner;
}
