/*
 * Stand-in for Windows' User32.dll, built as libUser32.so for Mono's DllImport("User32.dll").
 * Only FindWindow: the X11 id of a top-level window (a child of the root window) whose name
 * equals the title, else 0; 0 as well without a display. The class name is not looked at.
 */
#include <X11/Xlib.h>
#include <string.h>

void *FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name;
    Display *display = window_name ? XOpenDisplay(NULL) : NULL;
    if (!display)
        return 0;
    Window root, parent, *children = NULL, found = 0;
    unsigned int count = 0;
    if (XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count)) {
        for (unsigned int i = 0; i < count && !found; i++) {
            char *name = NULL;
            if (XFetchName(display, children[i], &name) && name) {
                if (strcmp(name, window_name) == 0)
                    found = children[i];
                XFree(name);
            }
        }
        if (children)
            XFree(children);
    }
    XCloseDisplay(display);
    return (void *)found;
}
