/* Stand-in for USER32.DLL on Linux: the four functions that the preview of FormScreenSaver
   calls (SetParent, GetWindowLong, SetWindowLong, GetClientRect), on X11, since under Mono a
   form's Handle is an X window. Mono finds it as libuser32.so through LD_LIBRARY_PATH. */
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

static int keptLong = 0;

static Display *display(void)
{
    static Display *d = NULL;

    if (d == NULL)
        d = XOpenDisplay(NULL);
    return d;
}

static Window parentOf(Window w)
{
    Window root, parent, *children;
    unsigned int count;

    XQueryTree(display(), w, &root, &parent, &children, &count);
    if (children)
        XFree(children);
    return parent;
}

//--- reparents the top-level X window that holds the child, returns its old parent
Window SetParent(Window child, Window newParent)
{
    Window root = DefaultRootWindow(display());
    Window top = child, oldParent;

    while ((oldParent = parentOf(top)) != root && oldParent != 0)
        top = oldParent;
    XReparentWindow(display(), top, newParent, 0, 0);
    XSync(display(), False);
    return oldParent;
}

//--- X11 has no window styles: the value is only kept
int GetWindowLong(Window w, int index)
{
    (void)w;
    (void)index;
    return keptLong;
}

int SetWindowLong(Window w, int index, int value)
{
    int before = keptLong;

    (void)w;
    (void)index;
    keptLong = value;
    return before;
}

int GetClientRect(Window w, RECT *rect)
{
    Window root;
    int x, y;
    unsigned int width, height, border, depth;

    if (!XGetGeometry(display(), w, &root, &x, &y, &width, &height, &border, &depth))
        return 0;
    rect->left = rect->top = 0;
    rect->right = (int)width;
    rect->bottom = (int)height;
    return 1;
}
