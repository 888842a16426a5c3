/*
 * Stand-in for the Windows system libraries (shell32, user32, winmm, ...) that the programs call
 * through P/Invoke. It is not product code: Mono loads "name.dll" as libname.so, so the build
 * compiles this one file under each library's name into the output folder. Each entry point does
 * the plain thing that lets the calling code run here.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef int32_t HRESULT;
#define S_OK 0
#define E_FAIL ((HRESULT)0x80004005)

/* ---- shell32 ---- */

typedef struct {
    uint32_t cbSize;
    void *hIcon;
    int32_t iSysIconIndex;
    int32_t iIcon;
    uint16_t szPath[260];
} SHSTOCKICONINFO;

/* On Mono an icon handle is a libgdiplus image: the stock icon is a blank 32x32 image. */
static void *blank_image(void)
{
    static int (*create)(int, int, int, int, void *, void **);
    void *bmp = NULL;
    if (!create) {
        void *lib = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
        if (lib) create = (int (*)(int, int, int, int, void *, void **))dlsym(lib, "GdipCreateBitmapFromScan0");
    }
    if (create) create(32, 32, 0, 0x0026200A /* PixelFormat32bppARGB */, NULL, &bmp);
    return bmp;
}

HRESULT SHGetStockIconInfo(uint32_t siid, uint32_t flags, SHSTOCKICONINFO *psii)
{
    (void)siid;
    if (!psii) return E_FAIL;
    psii->hIcon = (flags & 0x100) ? blank_image() : NULL;
    psii->iSysIconIndex = 0;
    psii->iIcon = 0;
    psii->szPath[0] = 0;
    return (flags & 0x100) && !psii->hIcon ? E_FAIL : S_OK;
}

/* ---- user32 ---- */

int MessageBeep(int type) { (void)type; return 1; }

/* The message goes to standard error, and the answer is OK. */
int MessageBox(void *hwnd, const char *text, const char *caption, unsigned type)
{
    (void)hwnd; (void)type;
    fprintf(stderr, "[%s] %s\n", caption ? caption : "", text ? text : "");
    return 1;
}

/* ---- winmm ---- */

int sndPlaySoundW(const uint16_t *file, unsigned flags) { (void)file; (void)flags; return 1; }
