/* Stand-in for the Windows window functions (user32) that ExListView (part 024) calls: not the real functions.
   Off Windows the list's window has no native Win32 counterpart, so messages sent or posted to it go nowhere
   (0 / FALSE), a point maps to no child window and keys read as up. RegisterWindowMessage does its real work: the
   same string always gives the same id, from 0xC000 up. */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <strings.h>

typedef struct { int32_t x, y; } POINT;

intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int PostMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
uint32_t GetMessagePos(void) { return 0; }
void *ChildWindowFromPoint(void *parent, POINT point) { return NULL; }
int ScreenToClient(void *hwnd, POINT *point) { return 0; }
int GetKeyState(int virtKey) { return 0; }
intptr_t GetScrollPos(void *hwnd, int bar) { return 0; }
int64_t GetWindowLong(void *hwnd, int index) { return 0; }

int GetClassName(void *hwnd, char *buffer, int size)
{
    if (buffer != NULL && size > 0) buffer[0] = '\0';
    return 0;
}

static char *names[0x3FFF];
static int count;

int RegisterWindowMessage(const char *name)
{
    int i;
    if (name == NULL || *name == '\0') return 0;
    for (i = 0; i < count; i++)
        if (strcasecmp(names[i], name) == 0) return 0xC000 + i;
    if (count == (int)(sizeof names / sizeof names[0])) return 0;
    names[count] = strdup(name);
    return 0xC000 + count++;
}
