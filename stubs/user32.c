/* Stand-in for Windows' user32, for Mono on machines without it (Linux).
 * Only the two calls fMain.AnyControl_MouseDown makes to drag the borderless
 * window. Moving the window is the window manager's work and is not done
 * here; both calls report success as the real ones do. */
#include <stdint.h>

int ReleaseCapture(void)
{
	return 1;
}

int PostMessage(void *hWnd, uint32_t Msg, uint32_t WParam, uint32_t LParam)
{
	return 1;
}
