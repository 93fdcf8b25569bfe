/*
 * Stand-in for the Windows user32.dll functions that zalsaTec calls (NativeMethods.cs), for
 * Mono on X11, where a control's Handle is its X11 window id. Built into libuser32.so beside
 * the program, where Mono finds it for DllImport("user32.dll").
 */
#include <string.h>
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

typedef struct {
    int cbSize;
    RECT rcItem;
    RECT rcButton;
    int stateButton;
    Window hwndCombo;
    Window hwndEdit;
    Window hwndList;
} COMBOBOXINFO;

typedef struct {
    void *hdc;
    int fErase;
    RECT rcPaint;
    int fRestore;
    int fIncUpdate;
    unsigned char rgbReserved[32];
} PAINTSTRUCT;

/* The width of a vertical scroll bar, which is also the combo box's button width. */
#define SCROLLBAR_WIDTH 16
#define STATE_SYSTEM_PRESSED 0x8

static Display *display(void)
{
    static Display *d;
    if (!d) d = XOpenDisplay(NULL);
    return d;
}

/* The window's size, or 0 when it isn't a window. */
static int window_size(Window w, int *width, int *height)
{
    XWindowAttributes a;
    Display *d = display();
    if (!d || !w || !XGetWindowAttributes(d, w, &a)) return 0;
    *width = a.width;
    *height = a.height;
    return 1;
}

int GetWindowRect(Window w, RECT *rect)
{
    int width, height, x, y;
    Window child;
    Display *d = display();
    if (!window_size(w, &width, &height)) return 0;
    XTranslateCoordinates(d, w, DefaultRootWindow(d), 0, 0, &x, &y, &child);
    rect->left = x;
    rect->top = y;
    rect->right = x + width;
    rect->bottom = y + height;
    return 1;
}

int GetComboBoxInfo(Window w, COMBOBOXINFO *info)
{
    int width, height, root_x, root_y, x, y;
    Window root, parent, child, *children = NULL;
    unsigned int count = 0, buttons = 0;
    if (!window_size(w, &width, &height)) return 0;
    info->hwndCombo = w;
    info->hwndEdit = 0;
    info->hwndList = 0;
    info->rcButton.left = width > SCROLLBAR_WIDTH ? width - SCROLLBAR_WIDTH : 0;
    info->rcButton.top = 0;
    info->rcButton.right = width;
    info->rcButton.bottom = height;
    info->rcItem.left = 0;
    info->rcItem.top = 0;
    info->rcItem.right = info->rcButton.left;
    info->rcItem.bottom = height;
    /* STATE_SYSTEM_PRESSED while the left button is down with the pointer on the button. */
    info->stateButton = 0;
    if (XQueryPointer(display(), w, &root, &child, &root_x, &root_y, &x, &y, &buttons)
        && (buttons & Button1Mask) && x >= info->rcButton.left && x < info->rcButton.right
        && y >= info->rcButton.top && y < info->rcButton.bottom)
        info->stateButton = STATE_SYSTEM_PRESSED;
    if (XQueryTree(display(), w, &root, &parent, &children, &count) && count > 0)
        info->hwndEdit = children[0];
    if (children) XFree(children);
    return 1;
}

void *BeginPaint(Window w, PAINTSTRUCT *ps)
{
    int width, height;
    if (!window_size(w, &width, &height)) return NULL;
    memset(ps, 0, sizeof *ps);
    ps->rcPaint.right = width;
    ps->rcPaint.bottom = height;
    /* There is no device context here; any non-null value means success. */
    return (void *)w;
}

int EndPaint(Window w, const PAINTSTRUCT *ps)
{
    (void)w;
    (void)ps;
    return 1;
}
