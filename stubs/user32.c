/*
 * Stand-in for Windows' user32.dll, built as libuser32.so for Mono.
 * Only DestroyIcon, which ListItem.GetIcon calls on the icon handle that SHGetFileInfo handed
 * back: the shell32 stand-in makes that handle as a libgdiplus bitmap, so it is disposed as one.
 */
extern int GdipDisposeImage(void *image);

int DestroyIcon(void *hIcon)
{
    return GdipDisposeImage(hIcon) == 0;
}
