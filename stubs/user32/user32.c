/* Stand-in for the Windows API functions that the project calls: user32 SetWindowLong,
 * CallWindowProc, SendMessage and GetParent, and kernel32 GetLongPathName. Built as
 * libuser32.so: Mono finds it by that name for "user32", and reaches GetLongPathName through
 * LD_PRELOAD, since Mono binds kernel32 to the runtime itself. There is no native window
 * procedure here, so nothing is chained and no message is sent. */
#include <string.h>

void *SetWindowLong(void *hWnd, int nIndex, void *newProc) { return 0; }

int CallWindowProc(void *prevProc, void *hWnd, int msg, int wParam, int lParam) { return 0; }

int SendMessage(void *hWnd, unsigned int msg, int wParam, int lParam) { return 0; }

void *GetParent(void *hWnd) { return 0; }

/* A Linux path is already long: it is given back as it is. */
int GetLongPathName(const char *path, char *longPath, int longPathLength)
{
	int length = (int)strlen(path);
	if (length >= longPathLength)
		return length + 1;
	memcpy(longPath, path, length + 1);
	return length;
}
