/* Stands in for the Windows User32 functions with which the Update Assistant brings its first instance to
   the front (FindWindow, IsIconic, ShowWindow, SetForegroundWindow), on the X display that Mono's Windows
   Forms draws on: a window handle is an X window id, found by its title (WM_NAME or _NET_WM_NAME).
   Mapped for "User32" by a dllmap in UpdateAsst.exe.config.
   Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <string.h>

static Display *display(void)
{
	static Display *d;
	if (!d)
		d = XOpenDisplay(NULL);
	return d;
}

static int titled(Display *d, Window w, const char *title)
{
	char *name = NULL;
	unsigned char *utf8 = NULL;
	Atom type;
	int format, same = 0;
	unsigned long count, after;
	if (XFetchName(d, w, &name) && name) {
		same = strcmp(name, title) == 0;
		XFree(name);
	}
	if (!same && XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
			XInternAtom(d, "UTF8_STRING", False), &type, &format, &count, &after, &utf8) == Success && utf8) {
		same = strcmp((char *)utf8, title) == 0;
		XFree(utf8);
	}
	return same;
}

static Window find(Display *d, Window w, const char *title)
{
	Window root, parent, *children = NULL, found = 0;
	unsigned int n, i;
	if (titled(d, w, title))
		return w;
	if (XQueryTree(d, w, &root, &parent, &children, &n)) {
		for (i = 0; i < n && !found; i++)
			found = find(d, children[i], title);
		if (children)
			XFree(children);
	}
	return found;
}

intptr_t FindWindow(const char *className, const char *windowText)
{
	Display *d = display();
	if (!d || !windowText)
		return 0;
	return (intptr_t)find(d, DefaultRootWindow(d), windowText);
}

/* Minimized: the window's WM_STATE is IconicState. */
int IsIconic(intptr_t hWnd)
{
	Display *d = display();
	Atom wmState = XInternAtom(d, "WM_STATE", False), type;
	int format, iconic = 0;
	unsigned long count, after;
	unsigned char *state = NULL;
	if (XGetWindowProperty(d, (Window)hWnd, wmState, 0, 2, False, wmState, &type, &format, &count, &after, &state) == Success && state) {
		iconic = count > 0 && ((long *)state)[0] == IconicState;
		XFree(state);
	}
	return iconic;
}

/* Restores the window: maps it on top. */
int ShowWindow(intptr_t hWnd, int nCmdShow)
{
	Display *d = display();
	XMapRaised(d, (Window)hWnd);
	XSync(d, False);
	return 1;
}

/* Raises the window, gives it the focus and makes it the active window (_NET_ACTIVE_WINDOW). */
int SetForegroundWindow(intptr_t hWnd)
{
	Display *d = display();
	Window w = (Window)hWnd;
	XRaiseWindow(d, w);
	XSetInputFocus(d, w, RevertToParent, CurrentTime);
	XChangeProperty(d, DefaultRootWindow(d), XInternAtom(d, "_NET_ACTIVE_WINDOW", False), XA_WINDOW, 32,
		PropModeReplace, (unsigned char *)&w, 1);
	XSync(d, False);
	return 1;
}
