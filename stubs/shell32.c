/*
 * Stand-in for Windows' shell32.dll, built as libshell32.so for Mono.
 * Only SHGetFileInfo, which ListItem.GetIcon calls for a folder's icon: Mono has no shell icons,
 * so every path gets a blank 16x16 icon. Mono's Icon.FromHandle takes a libgdiplus bitmap as an
 * icon handle, so that is what is handed back in hIcon.
 */
#include <stdint.h>
#include <string.h>

typedef struct {
    void *hIcon;
    intptr_t iIcon;
    unsigned int dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

/* From libgdiplus: PixelFormat32bppARGB is 0x26200A; a NULL scan0 makes a blank bitmap. */
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);

intptr_t SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, SHFILEINFO *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
    (void)pszPath; (void)dwFileAttributes; (void)uFlags;
    memset(psfi, 0, cbFileInfo < sizeof *psfi ? cbFileInfo : sizeof *psfi);
    if (GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A, NULL, &psfi->hIcon) != 0)
        return 0;
    return 1;
}
