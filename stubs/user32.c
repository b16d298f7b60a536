/*
 * Stand-in for user32.dll (and kernel32's GetCurrentThreadId) on a machine without Windows.
 * Mono has no user32, so the calls that MsgBox (Extensions.WinAPI) and FormSet make land here
 * through the dllmap in RDPMan.exe.config. It installs no hook, so a message box shows where
 * Mono puts it, and it reports no further display modes, so FormSet offers 640 x 480 and full
 * screen. Built by RDPMan.csproj with gcc.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

intptr_t GetWindowLong(intptr_t hwnd, int index) { return 0; }

intptr_t GetCurrentThreadId(void) { return (intptr_t)syscall(SYS_gettid); }

intptr_t SetWindowsHookEx(int id, void *proc, intptr_t instance, intptr_t thread) { return 0; }

intptr_t CallNextHookEx(intptr_t hook, int code, intptr_t wparam, intptr_t lparam) { return 0; }

int UnhookWindowsHookEx(intptr_t hook) { return 1; }

int GetWindowRect(intptr_t hwnd, RECT *rect) { memset(rect, 0, sizeof(RECT)); return 0; }

int SetWindowPos(intptr_t hwnd, int after, int x, int y, int cx, int cy, unsigned flags) { return 0; }

int EnumDisplaySettings(const char *device, int mode, void *devmode) { return 0; }
