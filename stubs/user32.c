/*
 * Stand-in for user32.dll on Linux: the window and input calls of the Windows API that the
 * program imports. Each call answers success and prints itself on stderr. It keeps one window
 * rectangle, all zero at first, that GetWindowRect returns and SetWindowPos sets.
 * Build: cc -shared -fPIC -o libuser32.so user32.c (Mono finds it through LD_LIBRARY_PATH).
 */
#include <stdio.h>

typedef struct { int left, top, right, bottom; } RECT;

static RECT window;

int ShowWindow(void *hwnd, int cmd)
{
    fprintf(stderr, "user32: ShowWindow(%p, %d)\n", hwnd, cmd);
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    fprintf(stderr, "user32: SetForegroundWindow(%p)\n", hwnd);
    return 1;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    fprintf(stderr, "user32: GetWindowRect(%p) = %d,%d,%d,%d\n", hwnd, window.left, window.top, window.right, window.bottom);
    *rect = window;
    return 1;
}

int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, unsigned flags)
{
    fprintf(stderr, "user32: SetWindowPos(%p, %p, %d, %d, %d, %d, 0x%x)\n", hwnd, after, x, y, cx, cy, flags);
    window.left = x;
    window.top = y;
    window.right = x + cx;
    window.bottom = y + cy;
    return 1;
}

int SetCursorPos(int x, int y)
{
    fprintf(stderr, "user32: SetCursorPos(%d, %d)\n", x, y);
    return 1;
}

void mouse_event(unsigned flags, int dx, int dy, unsigned data, int extra)
{
    fprintf(stderr, "user32: mouse_event(0x%x, %d, %d, %u, %d)\n", flags, dx, dy, data, extra);
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned flags, int extra)
{
    fprintf(stderr, "user32: keybd_event(%u, %u, 0x%x, %d)\n", vk, scan, flags, extra);
}
