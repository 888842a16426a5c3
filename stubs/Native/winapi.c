/*
 * Stand-in for the Windows system libraries (shell32, user32, winmm, ole32, oleaut32, gdi32,
 * kernel32) that the programs call
 * through P/Invoke. It is not product code: Mono loads "name.dll" as libname.so, so the build
 * compiles this one file under each library's name into the output folder. Each entry point does
 * the plain thing that lets the calling code run here.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int32_t HRESULT;
#define S_OK 0
#define E_FAIL ((HRESULT)0x80004005)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define MK_E_UNAVAILABLE ((HRESULT)0x800401E3)

typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;

/* ---- ole32 ---- */

/* A COM object as Mono sees it: only IUnknown, counted. A managed class deriving from a
   [ComImport] class gets one of these from CoCreateInstance, and is then a COM object. */
typedef struct Unk Unk;
typedef struct {
    HRESULT (*QueryInterface)(Unk *, const GUID *, void **);
    uint32_t (*AddRef)(Unk *);
    uint32_t (*Release)(Unk *);
} UnkVtbl;
struct Unk { const UnkVtbl *vtbl; int32_t refs; };

static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

static uint32_t unk_addref(Unk *u) { return (uint32_t)++u->refs; }

static uint32_t unk_release(Unk *u)
{
    int32_t refs = --u->refs;
    if (refs == 0) free(u);
    return (uint32_t)refs;
}

static HRESULT unk_query(Unk *u, const GUID *iid, void **out)
{
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID))) { unk_addref(u); *out = u; return S_OK; }
    *out = NULL;
    return E_NOINTERFACE;
}

static const UnkVtbl unk_vtbl = { unk_query, unk_addref, unk_release };

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    (void)clsid; (void)outer; (void)context;
    Unk *u = calloc(1, sizeof(Unk));
    if (!u) return E_FAIL;
    u->vtbl = &unk_vtbl;
    u->refs = 1;
    HRESULT hr = unk_query(u, iid, out);
    unk_release(u);
    return hr;
}

/* The class id of a ProgID is made from its name, the same every time. */
HRESULT CLSIDFromProgID(const uint16_t *progId, GUID *clsid)
{
    uint8_t *b = (uint8_t *)clsid;
    uint32_t h = 2166136261u;
    if (!progId || !progId[0]) return (HRESULT)0x800401F3; /* CO_E_CLASSSTRING */
    for (int i = 0; progId[i]; i++) h = (h ^ progId[i]) * 16777619u;
    for (int i = 0; i < 16; i++) { h = (h ^ (uint32_t)i) * 16777619u; b[i] = (uint8_t)(h >> 8); }
    return S_OK;
}

/* The message filter is accepted; there is no other apartment to call back from. */
HRESULT CoRegisterMessageFilter(void *filter, void **previous)
{
    (void)filter;
    if (previous) *previous = NULL;
    return S_OK;
}

/* ---- oleaut32: the running object table of this process ---- */

static struct { GUID clsid; Unk *obj; } running[32];

HRESULT RegisterActiveObject(Unk *obj, const GUID *clsid, uint32_t flags, uint32_t *cookie)
{
    (void)flags;
    for (uint32_t i = 0; i < 32; i++)
        if (!running[i].obj) {
            obj->vtbl->AddRef(obj);
            running[i].clsid = *clsid;
            running[i].obj = obj;
            if (cookie) *cookie = i + 1;
            return S_OK;
        }
    return E_FAIL;
}

HRESULT RevokeActiveObject(uint32_t cookie, void *reserved)
{
    (void)reserved;
    if (cookie < 1 || cookie > 32 || !running[cookie - 1].obj) return E_FAIL;
    running[cookie - 1].obj->vtbl->Release(running[cookie - 1].obj);
    running[cookie - 1].obj = NULL;
    return S_OK;
}

HRESULT GetActiveObject(const GUID *clsid, void *reserved, Unk **out)
{
    (void)reserved;
    for (int i = 0; i < 32; i++)
        if (running[i].obj && !memcmp(&running[i].clsid, clsid, sizeof(GUID))) {
            running[i].obj->vtbl->AddRef(running[i].obj);
            *out = running[i].obj;
            return S_OK;
        }
    *out = NULL;
    return MK_E_UNAVAILABLE;
}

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

/* There is no shell namespace here: thumbnails are not extracted. */
HRESULT SHGetDesktopFolder(void **folder)
{
    if (folder) *folder = NULL;
    return E_NOTIMPL;
}

/* ---- user32 ---- */

int MessageBeep(int type) { (void)type; return 1; }

/* An icon handle here is a libgdiplus image that Mono's Icon.FromHandle wraps: it is left to that. */
int DestroyIcon(void *icon) { (void)icon; return 1; }

/* No key is down. */
int16_t GetAsyncKeyState(int key) { (void)key; return 0; }
int16_t GetKeyState(int key) { (void)key; return 0; }

/* The foreground window is this process's. */
void *GetForegroundWindow(void) { return (void *)1; }

uint32_t GetWindowThreadProcessId(void *hwnd, int32_t *processId)
{
    (void)hwnd;
    if (processId) *processId = (int32_t)getpid();
    return (uint32_t)getpid();
}

/* A window here is an X window of Mono's Windows Forms, read through libX11: the children that are
   shown, from the top of the stacking order down (each one's own children after it), the rectangle
   in screen coordinates. A hidden control (a list's unused scroll bar) is an unmapped X window, where
   Windows has no window at all. */
typedef unsigned long XWin;
/* libX11's XWindowAttributes, in its own order; map_state is the one read. */
typedef struct {
    int x, y, width, height, border_width, depth;
    void *visual;
    XWin root;
    int c_class, bit_gravity, win_gravity, backing_store;
    unsigned long backing_planes, backing_pixel;
    int save_under;
    XWin colormap;
    int map_installed, map_state;
    long all_event_masks, your_event_mask, do_not_propagate_mask;
    int override_redirect;
    void *screen;
} XAttributi;
static void *x_display;
static int (*x_attributes)(void *, XWin, XAttributi *);
static int (*x_query)(void *, XWin, XWin *, XWin *, XWin **, unsigned *);
static int (*x_geometry)(void *, XWin, XWin *, int *, int *, unsigned *, unsigned *, unsigned *, unsigned *);
static int (*x_translate)(void *, XWin, XWin, int, int, int *, int *, XWin *);
static int (*x_free)(void *);

static int x_open(void)
{
    if (!x_display) {
        void *lib = dlopen("libX11.so.6", RTLD_NOW);
        void *(*open_display)(const char *) = lib ? (void *(*)(const char *))dlsym(lib, "XOpenDisplay") : NULL;
        if (!open_display) return 0;
        x_query = (int (*)(void *, XWin, XWin *, XWin *, XWin **, unsigned *))dlsym(lib, "XQueryTree");
        x_geometry = (int (*)(void *, XWin, XWin *, int *, int *, unsigned *, unsigned *, unsigned *, unsigned *))dlsym(lib, "XGetGeometry");
        x_translate = (int (*)(void *, XWin, XWin, int, int, int *, int *, XWin *))dlsym(lib, "XTranslateCoordinates");
        x_free = (int (*)(void *))dlsym(lib, "XFree");
        x_attributes = (int (*)(void *, XWin, XAttributi *))dlsym(lib, "XGetWindowAttributes");
        x_display = open_display(NULL);
    }
    return x_display != NULL;
}

/* Returns 0 once the callback has asked to stop. */
static int x_children(XWin parent, int (*callback)(void *, void *), void *param)
{
    XWin root, up, *children = NULL;
    unsigned n = 0, i;
    int go = 1;
    XAttributi attributi;
    if (!x_query(x_display, parent, &root, &up, &children, &n)) return 1;
    for (i = n; i > 0 && go; i--)
        if (x_attributes(x_display, children[i - 1], &attributi) && attributi.map_state != 0 /* IsUnmapped */)
            go = callback((void *)children[i - 1], param) && x_children(children[i - 1], callback, param);
    if (children) x_free(children);
    return go;
}

int EnumChildWindows(void *parent, int (*callback)(void *, void *), void *param)
{
    if (x_open()) x_children((XWin)parent, callback, param);
    return 1;
}

int GetWindowRect(void *hwnd, int32_t *rect)
{
    XWin root, child;
    int x, y;
    unsigned w, h, border, depth;
    memset(rect, 0, 4 * sizeof(int32_t));
    if (!x_open() || !x_geometry(x_display, (XWin)hwnd, &root, &x, &y, &w, &h, &border, &depth)
        || !x_translate(x_display, (XWin)hwnd, root, 0, 0, &x, &y, &child)) return 0;
    rect[0] = x; rect[1] = y; rect[2] = x + (int32_t)w; rect[3] = y + (int32_t)h;
    return 1;
}

void mouse_event(uint32_t flags, int32_t dx, int32_t dy, uint32_t data, uintptr_t extra) { (void)flags; (void)dx; (void)dy; (void)data; (void)extra; }

/* A hook is registered and never called. */
static intptr_t hooks;
void *SetWindowsHookEx(int id, void *proc, void *module, uint32_t thread) { (void)id; (void)proc; (void)module; (void)thread; return (void *)++hooks; }
void *SetWindowsHookExW(int id, void *proc, void *module, uint32_t thread) { return SetWindowsHookEx(id, proc, module, thread); }
int UnhookWindowsHookEx(void *hook) { return hook != NULL; }
intptr_t CallNextHookEx(void *hook, int code, uintptr_t wParam, intptr_t lParam) { (void)hook; (void)code; (void)wParam; (void)lParam; return 0; }

/* The message goes to standard error, and the answer is OK. */
int MessageBox(void *hwnd, const char *text, const char *caption, unsigned type)
{
    (void)hwnd; (void)type;
    fprintf(stderr, "[%s] %s\n", caption ? caption : "", text ? text : "");
    return 1;
}

/* ---- winmm ---- */

int sndPlaySoundW(const uint16_t *file, unsigned flags) { (void)file; (void)flags; return 1; }

/* ---- gdi32 ---- */

int DeleteObject(void *object) { (void)object; return 1; }

/* ---- kernel32: a module handle is this process's ---- */

void *GetModuleHandle(const void *name) { (void)name; return dlopen(NULL, RTLD_LAZY); }
void *GetModuleHandleW(const uint16_t *name) { return GetModuleHandle(name); }
void *LoadLibrary(const void *name) { return GetModuleHandle(name); }
void *LoadLibraryW(const uint16_t *name) { return GetModuleHandle(name); }
