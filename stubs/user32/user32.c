/* Stand-in for Windows' user32.dll under Mono: the window and keyboard calls the programs make,
   as no-ops that report success. Built by user32.targets and mapped with a dllmap. */
#include <stdint.h>

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra) { }
int GetWindowLong(void *hwnd, int index) { return 0; }
int SetWindowLong(void *hwnd, int index, int value) { return 1; }
int SetWindowPos(void *hwnd, int after, int x, int y, int cx, int cy, unsigned int flags) { return 1; }
void *FindWindow(const char *cls, const char *name) { return 0; }
int LockWindowUpdate(void *hwnd) { return 1; }
int SetLayeredWindowAttributes(void *hwnd, uint32_t key, unsigned char alpha, uint32_t flags) { return 1; }
