/*
 * Stand-in for the three functions of Windows' user32.dll that the program calls. There is no
 * Windows message queue here: SendMessage is answered with 0, and the foreground window is the
 * one last set.
 */
#include <stdint.h>

static intptr_t foreground_window;

intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}

intptr_t GetForegroundWindow(void)
{
    return foreground_window;
}

int SetForegroundWindow(intptr_t hwnd)
{
    foreground_window = hwnd;
    return 1;
}
