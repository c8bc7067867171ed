/*
 * Stand-in for the Windows API calls that ClassLibrary.Win32.Api declares (user32, gdi32,
 * winmm), for Mono on Linux with an X display. ClassLibrary.dll.config maps the three DLL names
 * to this library (libWin32.so). Only the functions that Api declares are here, and they do what
 * X allows:
 * - window handles are Mono's X windows; the extended style is kept per window, and
 *   WS_EX_TRANSPARENT makes the top-level window let clicks through (an empty input shape);
 * - a device context is a window (GetDC/GetWindowDC, the screen for 0) or a memory context
 *   (CreateCompatibleDC); a bitmap is a libgdiplus GpBitmap, which is what Mono's
 *   Bitmap.GetHbitmap and Image.FromHbitmap hand over as an HBITMAP; BitBlt copies from a window
 *   or the screen into a memory context;
 * - UpdateLayeredWindow cuts away the window's transparent pixels (a bounding shape) and draws
 *   the bitmap on it once (X has no per-pixel window alpha without a compositor, and Mono's own
 *   repaint may later draw over the picture);
 * - WM_SYSCOMMAND SC_MOVE moves the window with the pointer until the button is let go, as on
 *   Windows;
 *   a horizontal scroll bar is drawn by Mono's TreeView itself, so ShowScrollBar only succeeds;
 * - there is no sound device: PlaySound checks that the sound is a WAVE file or data, and
 *   mciSendString keeps the open/play/stop/close/status state of each device name.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/extensions/shape.h>

typedef struct { int x, y; } POINT;
typedef struct { int cx, cy; } SIZE;
typedef struct { uint8_t BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; } BLENDFUNCTION;

/* libgdiplus, already loaded by Mono's System.Drawing */
typedef struct { int X, Y, Width, Height; } GpRect;
typedef struct { unsigned Width, Height; int Stride; int PixelFormat; void *Scan0; uintptr_t Reserved; } BitmapData;
typedef struct { uint32_t GdiplusVersion; void *DebugEventCallback; int SuppressBackgroundThread, SuppressExternalCodecs; } GdiplusStartupInput;
extern int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipGetImageWidth(void *image, unsigned *width);
extern int GdipGetImageHeight(void *image, unsigned *height);
extern int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned flags, int format, BitmapData *data);
extern int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
extern int GdipDisposeImage(void *image);
#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18

#define GWL_EXSTYLE (-20)
#define WS_EX_TRANSPARENT 0x20
#define WM_SYSCOMMAND 0x0112
#define SC_MOVE 0xF010

static Display *display;

static Display *X(void)
{
    if (display == NULL)
    {
        XInitThreads();
        display = XOpenDisplay(NULL);
    }
    return display;
}

/* The child of the root window that holds this window: what the window manager handles. */
static Window TopLevel(Window w)
{
    Window root, parent, *children;
    unsigned n;
    while (XQueryTree(X(), w, &root, &parent, &children, &n))
    {
        if (children) XFree(children);
        if (parent == root || parent == 0) break;
        w = parent;
    }
    return w;
}

/* ---------------- user32 ---------------- */

#define MAXWINDOWS 256
static struct { Window window; int exstyle; } styles[MAXWINDOWS];

static int *ExStyle(Window w)
{
    int i, free = -1;
    for (i = 0; i < MAXWINDOWS; i++)
    {
        if (styles[i].window == w) return &styles[i].exstyle;
        if (styles[i].window == 0 && free < 0) free = i;
    }
    if (free < 0) free = (int)(w % MAXWINDOWS);
    styles[free].window = w;
    styles[free].exstyle = 0;
    return &styles[free].exstyle;
}

int GetWindowLong(void *hWnd, int nIndex)
{
    return nIndex == GWL_EXSTYLE ? *ExStyle((Window)hWnd) : 0;
}

int SetWindowLong(void *hWnd, int nIndex, int64_t dwNewLong)
{
    int *style, old;
    if (nIndex != GWL_EXSTYLE) return 0;
    style = ExStyle((Window)hWnd);
    old = *style;
    *style = (int)dwNewLong;
    if (X() && ((old ^ *style) & WS_EX_TRANSPARENT))
    {
        Window top = TopLevel((Window)hWnd);
        if (*style & WS_EX_TRANSPARENT)
            XShapeCombineRectangles(display, top, ShapeInput, 0, 0, NULL, 0, ShapeSet, Unsorted);
        else
            XShapeCombineMask(display, top, ShapeInput, 0, 0, None, ShapeSet);
        XFlush(display);
    }
    return old;
}

/* ---------------- device contexts and bitmaps ---------------- */

typedef struct { uint32_t magic; int memory; Window window; void *bitmap; } DC;
#define DCMAGIC 0x44433332
static char stockbitmap; /* the bitmap a new memory context holds, as on Windows */

static DC *AsDC(void *h)
{
    DC *dc = (DC *)h;
    return (dc != NULL && dc->magic == DCMAGIC) ? dc : NULL;
}

static void *NewDC(int memory, Window window)
{
    DC *dc = calloc(1, sizeof(DC));
    dc->magic = DCMAGIC;
    dc->memory = memory;
    dc->window = window;
    dc->bitmap = &stockbitmap;
    return dc;
}

void *GetDesktopWindow(void)
{
    return X() ? (void *)DefaultRootWindow(display) : NULL;
}

void *GetDC(void *hWnd)
{
    if (!X()) return NULL;
    return NewDC(0, hWnd ? (Window)hWnd : DefaultRootWindow(display));
}

void *GetWindowDC(void *hWnd)
{
    return GetDC(hWnd);
}

int ReleaseDC(void *hWnd, void *hDC)
{
    DC *dc = AsDC(hDC);
    if (dc == NULL || dc->memory) return 0;
    dc->magic = 0;
    free(dc);
    return 1;
}

void *CreateCompatibleDC(void *hdc)
{
    return NewDC(1, 0);
}

int DeleteDC(void *hdc)
{
    DC *dc = AsDC(hdc);
    if (dc == NULL || !dc->memory) return 0;
    dc->magic = 0;
    free(dc);
    return 1;
}

void *CreateCompatibleBitmap(void *hdc, int nWidth, int nHeight)
{
    void *bitmap = NULL;
    int status = GdipCreateBitmapFromScan0(nWidth, nHeight, 0, PixelFormat32bppARGB, NULL, &bitmap);
    if (status == GdiplusNotInitialized)
    {
        uintptr_t token;
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        GdiplusStartup(&token, &input, NULL);
        status = GdipCreateBitmapFromScan0(nWidth, nHeight, 0, PixelFormat32bppARGB, NULL, &bitmap);
    }
    return status == 0 ? bitmap : NULL;
}

void *SelectObject(void *hdc, void *hgdiobj)
{
    DC *dc = AsDC(hdc);
    void *old;
    if (dc == NULL || !dc->memory || hgdiobj == NULL) return NULL;
    old = dc->bitmap;
    dc->bitmap = hgdiobj;
    return old;
}

int DeleteObject(void *hObject)
{
    if (hObject == NULL || hObject == &stockbitmap || AsDC(hObject)) return 0;
    return GdipDisposeImage(hObject) == 0;
}

static int Lock(void *bitmap, unsigned mode, BitmapData *data)
{
    unsigned w, h;
    GpRect rect;
    if (bitmap == NULL || bitmap == &stockbitmap) return 0;
    GdipGetImageWidth(bitmap, &w);
    GdipGetImageHeight(bitmap, &h);
    rect.X = 0; rect.Y = 0; rect.Width = (int)w; rect.Height = (int)h;
    return GdipBitmapLockBits(bitmap, &rect, mode, PixelFormat32bppARGB, data) == 0;
}

int BitBlt(void *hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, void *hdcSrc, int nXSrc, int nYSrc, uint32_t dwRop)
{
    DC *dst = AsDC(hdcDest), *src = AsDC(hdcSrc);
    BitmapData data;
    XImage *image;
    int x, y;
    if (dst == NULL || src == NULL || !dst->memory || src->memory || !X()) return 0;
    if (!Lock(dst->bitmap, 3, &data)) return 0;
    image = XGetImage(display, src->window, nXSrc, nYSrc, (unsigned)nWidth, (unsigned)nHeight, AllPlanes, ZPixmap);
    if (image != NULL)
    {
        for (y = 0; y < nHeight && y + nYDest < (int)data.Height; y++)
            for (x = 0; x < nWidth && x + nXDest < (int)data.Width; x++)
            {
                if (x + nXDest < 0 || y + nYDest < 0) continue;
                ((uint32_t *)((char *)data.Scan0 + (y + nYDest) * data.Stride))[x + nXDest] = 0xFF000000u | (uint32_t)(XGetPixel(image, x, y) & 0xFFFFFF);
            }
        XDestroyImage(image);
    }
    GdipBitmapUnlockBits(dst->bitmap, &data);
    return image != NULL;
}

int UpdateLayeredWindow(void *hwnd, void *hdcDst, POINT *pptDst, SIZE *psize, void *hdcSrc, POINT *pprSrc, int crKey, BLENDFUNCTION *pblend, int dwFlags)
{
    DC *src = AsDC(hdcSrc);
    BitmapData data;
    XImage *image;
    Pixmap mask;
    GC gc;
    Window top, child;
    int x, y, ox, oy, w, h, sx = pprSrc ? pprSrc->x : 0, sy = pprSrc ? pprSrc->y : 0;
    unsigned rowbytes;
    char *bits;
    if (src == NULL || !src->memory || hwnd == NULL || psize == NULL || !X()) return 0;
    if (!Lock(src->bitmap, 1, &data)) return 0;
    w = psize->cx; h = psize->cy;
    if (w > (int)data.Width - sx) w = (int)data.Width - sx;
    if (h > (int)data.Height - sy) h = (int)data.Height - sy;
    if (w <= 0 || h <= 0) { GdipBitmapUnlockBits(src->bitmap, &data); return 0; }
    /* the picture, and a one-bit mask of its pixels that are not fully transparent */
    image = XCreateImage(display, DefaultVisual(display, DefaultScreen(display)), (unsigned)DefaultDepth(display, DefaultScreen(display)), ZPixmap, 0, malloc((size_t)w * h * 4), (unsigned)w, (unsigned)h, 32, 0);
    rowbytes = (unsigned)(w + 7) / 8;
    bits = calloc((size_t)rowbytes * h, 1);
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++)
        {
            uint32_t p = ((uint32_t *)((char *)data.Scan0 + (y + sy) * data.Stride))[x + sx];
            XPutPixel(image, x, y, p & 0xFFFFFF);
            if (p >> 24) bits[y * rowbytes + x / 8] |= (char)(1 << (x % 8));
        }
    GdipBitmapUnlockBits(src->bitmap, &data);
    gc = XCreateGC(display, (Window)hwnd, 0, NULL);
    XPutImage(display, (Window)hwnd, gc, image, 0, 0, 0, 0, (unsigned)w, (unsigned)h);
    XFreeGC(display, gc);
    XDestroyImage(image);
    top = TopLevel((Window)hwnd);
    XTranslateCoordinates(display, (Window)hwnd, top, 0, 0, &ox, &oy, &child);
    mask = XCreateBitmapFromData(display, top, bits, (unsigned)w, (unsigned)h);
    XShapeCombineMask(display, top, ShapeBounding, ox, oy, mask, ShapeSet);
    XFreePixmap(display, mask);
    free(bits);
    if (pptDst) XMoveWindow(display, top, pptDst->x, pptDst->y);
    XFlush(display);
    return 1;
}

int ReleaseCapture(void)
{
    return 1;
}

void *SendMessage(void *hWnd, unsigned Msg, void *wParam, void *lParam)
{
    if (Msg == WM_SYSCOMMAND && ((uintptr_t)wParam & 0xFFF0) == SC_MOVE && X())
    {
        /* As on Windows, the call moves the window with the pointer until the button is let go. */
        Window root = DefaultRootWindow(display), r, c, top = TopLevel((Window)hWnd);
        int x0, y0, rx0, ry0, rx, ry, wx, wy;
        unsigned mask;
        XTranslateCoordinates(display, top, root, 0, 0, &x0, &y0, &c);
        XQueryPointer(display, root, &r, &c, &rx0, &ry0, &wx, &wy, &mask);
        while (XQueryPointer(display, root, &r, &c, &rx, &ry, &wx, &wy, &mask) && (mask & Button1Mask))
        {
            XMoveWindow(display, top, x0 + rx - rx0, y0 + ry - ry0);
            XFlush(display);
            usleep(10000);
        }
    }
    return NULL;
}

int ShowScrollBar(void *hWnd, int wBar, int bShow)
{
    return hWnd != NULL;
}

/* ---------------- winmm ---------------- */

#define SND_MEMORY 0x0004
#define SND_ALIAS 0x00010000
#define SND_FILENAME 0x00020000

static int IsWave(const unsigned char *h)
{
    return memcmp(h, "RIFF", 4) == 0 && memcmp(h + 8, "WAVE", 4) == 0;
}

int PlaySound(const void *pszSound, void *hmod, unsigned fdwSound)
{
    unsigned char header[12];
    FILE *f;
    int ok;
    if (pszSound == NULL) return 1; /* stop */
    if (fdwSound & SND_MEMORY) return IsWave(pszSound);
    if (fdwSound & SND_ALIAS) return 1;
    f = fopen((const char *)pszSound, "rb");
    if (f == NULL) return 0;
    ok = fread(header, 1, sizeof header, f) == sizeof header && IsWave(header);
    fclose(f);
    return ok;
}

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DEVICE_OPEN 265
#define MAXDEVICES 32
static struct { char name[512]; int playing; } devices[MAXDEVICES];

static int Device(const char *name)
{
    int i;
    for (i = 0; i < MAXDEVICES; i++)
        if (devices[i].name[0] && strcmp(devices[i].name, name) == 0) return i;
    return -1;
}

int mciSendString(const char *lpstrCommand, char *lpstrReturnString, unsigned uReturnLength, void *hwndCallback)
{
    char verb[16] = "", name[512] = "", rest[64] = "";
    const char *p, *q;
    int i, d, all, n = 0;
    if (lpstrReturnString && uReturnLength) lpstrReturnString[0] = 0;
    /* the device name may stand in double quotes, so that it can hold spaces */
    if (sscanf(lpstrCommand, "%15s %n", verb, &n) < 1 || n == 0) return MCIERR_UNRECOGNIZED_COMMAND;
    p = lpstrCommand + n;
    if (*p == '"' && (q = strchr(p + 1, '"')) != NULL && q - p - 1 < (int)sizeof name)
    {
        memcpy(name, p + 1, q - p - 1);
        name[q - p - 1] = 0;
        sscanf(q + 1, "%63s", rest);
    }
    else if (sscanf(p, "%511s %63s", name, rest) < 1) return MCIERR_UNRECOGNIZED_COMMAND;
    all = strcmp(name, "all") == 0;
    d = Device(name);
    if (strcmp(verb, "open") == 0)
    {
        FILE *f = fopen(name, "rb");
        if (f == NULL) return MCIERR_FILE_NOT_FOUND;
        fclose(f);
        if (d >= 0) return MCIERR_DEVICE_OPEN;
        for (i = 0; i < MAXDEVICES && devices[i].name[0]; i++);
        if (i == MAXDEVICES) return MCIERR_INVALID_DEVICE_NAME;
        strcpy(devices[i].name, name);
        devices[i].playing = 0;
        return 0;
    }
    if (!all && d < 0) return MCIERR_INVALID_DEVICE_NAME;
    for (i = 0; i < MAXDEVICES; i++)
    {
        if (!devices[i].name[0] || (!all && i != d)) continue;
        if (strcmp(verb, "play") == 0) devices[i].playing = 1;
        else if (strcmp(verb, "stop") == 0) devices[i].playing = 0;
        else if (strcmp(verb, "close") == 0) devices[i].name[0] = 0;
        else if (strcmp(verb, "status") == 0 && strcmp(rest, "mode") == 0)
        {
            if (lpstrReturnString && uReturnLength)
                snprintf(lpstrReturnString, uReturnLength, "%s", devices[i].playing ? "playing" : "stopped");
        }
        else return MCIERR_UNRECOGNIZED_COMMAND;
    }
    return 0;
}

int mciGetErrorString(int fdwError, char *lpszErrorText, unsigned cchErrorText)
{
    const char *text;
    switch (fdwError)
    {
    case MCIERR_INVALID_DEVICE_NAME: text = "The specified device is not open or is not recognized by MCI."; break;
    case MCIERR_UNRECOGNIZED_COMMAND: text = "The specified command is not recognized by MCI."; break;
    case MCIERR_FILE_NOT_FOUND: text = "Cannot find the specified file."; break;
    case MCIERR_DEVICE_OPEN: text = "The device name is already being used as an alias by this application."; break;
    default: return 0;
    }
    if (lpszErrorText == NULL || cchErrorText == 0) return 0;
    snprintf(lpszErrorText, cchErrorText, "%s", text);
    return 1;
}
