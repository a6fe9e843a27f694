/*
 * Stand-in for the two functions of Windows' user32.dll that the header drag calls:
 * ReleaseCapture, which Mono's own user32 (libMonoSupportW) lacks, and SendMessage, whose
 * SendMessageA there only prints the call. Nothing holds a Windows mouse capture here, so
 * ReleaseCapture only reports success. SendMessage with WM_NCLBUTTONDOWN and HTCAPTION does what
 * Windows does: it moves the top-level X window of hWnd (under Mono a Handle is an X window) with
 * the pointer until the left button is released; any other message returns 0. Mapped in each
 * program's .config (the dllmap is in the README).
 */
#include <X11/Xlib.h>
#include <unistd.h>

int ReleaseCapture(void)
{
	return 1;
}

int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
	Display *d;
	Window w = (Window)hWnd, root, parent, *kids, child;
	unsigned int n, mask;
	int sx, sy, x, y, cx, cy;
	XWindowAttributes a;

	if (Msg != 0xA1 || wParam != 2 || !(d = XOpenDisplay(NULL)))
		return 0;
	while (XQueryTree(d, w, &root, &parent, &kids, &n)) {
		if (kids)
			XFree(kids);
		if (parent == root)
			break;
		w = parent;
	}
	XGetWindowAttributes(d, w, &a);
	XQueryPointer(d, root, &root, &child, &sx, &sy, &cx, &cy, &mask);
	while (XQueryPointer(d, root, &root, &child, &x, &y, &cx, &cy, &mask) && (mask & Button1Mask)) {
		XMoveWindow(d, w, a.x + x - sx, a.y + y - sy);
		XFlush(d);
		usleep(10000);
	}
	XCloseDisplay(d);
	return 0;
}
