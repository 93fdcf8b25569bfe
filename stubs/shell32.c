/*
 * Stand-in for the Windows shell32.dll functions that zalsaTec calls (Win32.cs), for Mono on
 * Linux. Built into libshell32.so beside the program, where Mono finds it for
 * DllImport("shell32.dll"). An HICON under Mono is a GDI+ image, made here by libgdiplus,
 * which Mono has loaded already.
 */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define SHGFI_ICON 0x100
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define ICON_SIZE 32

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned int dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

typedef int (*CreateBitmapFromScan0)(int, int, int, int, unsigned char *, void **);
typedef int (*CreateHICONFromBitmap)(void *, void **);
typedef int (*DisposeImage)(void *);

static void *gdiplus(const char *name)
{
    static void *lib;
    if (!lib) lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!lib) lib = dlopen("libgdiplus.so", RTLD_LAZY);
    return lib ? dlsym(lib, name) : NULL;
}

/* A blank (transparent) 32x32 icon, or NULL. */
static void *blank_icon(void)
{
    CreateBitmapFromScan0 create = (CreateBitmapFromScan0)gdiplus("GdipCreateBitmapFromScan0");
    CreateHICONFromBitmap to_icon = (CreateHICONFromBitmap)gdiplus("GdipCreateHICONFromBitmap");
    DisposeImage dispose = (DisposeImage)gdiplus("GdipDisposeImage");
    void *bitmap = NULL, *icon = NULL;
    if (!create || !to_icon || !dispose) return NULL;
    if (create(ICON_SIZE, ICON_SIZE, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap) != 0) return NULL;
    if (to_icon(bitmap, &icon) != 0) icon = NULL;
    dispose(bitmap);
    return icon;
}

void *SHGetFileInfo(const char *path, unsigned int attributes, SHFILEINFO *info, unsigned int size, unsigned int flags)
{
    struct stat st;
    const char *name;
    (void)attributes;
    if (!path || stat(path, &st) != 0 || !info || size < sizeof *info) return NULL;
    memset(info, 0, sizeof *info);
    name = strrchr(path, '/');
    snprintf(info->szDisplayName, sizeof info->szDisplayName, "%s", name ? name + 1 : path);
    if (flags & SHGFI_ICON)
    {
        info->hIcon = blank_icon();
        if (!info->hIcon) return NULL;
    }
    return (void *)1;
}

/*
 * The icon handles come back in arrays of 32-bit ints, which can't hold a GDI+ image pointer
 * on a 64-bit process, and no file here holds Windows icon resources: every file gives 0 icons.
 */
unsigned int ExtractIconEx(const char *file, int index, int *large, int *small, unsigned int count)
{
    unsigned int i;
    (void)file;
    (void)index;
    for (i = 0; i < count; i++)
    {
        if (large) large[i] = 0;
        if (small) small[i] = 0;
    }
    return 0;
}
