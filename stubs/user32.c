/*
 * Stand-in for Windows' user32, which Mono lacks. The program calls three functions of it:
 * RegisterWindowMessage gives every process the same id (0xC000 to 0xFFFF, the range of
 * registered messages) for the same string; PostMessage and SendMessage deliver nothing here
 * and return 0, as there is no Win32 window to reach.
 */
#include <stdint.h>

int RegisterWindowMessage(const char *message)
{
    uint32_t hash = 2166136261u;

    while (*message) {
        hash = (hash ^ (unsigned char)*message++) * 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 0;
}

int SendMessage(void *window, int message, int wparam, void *lparam)
{
    return 0;
}
