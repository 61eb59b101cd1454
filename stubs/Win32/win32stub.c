/*
 * Stands in for the Windows DLLs that the programs call through P/Invoke and that do not exist under Mono:
 * user32.dll (SetForegroundWindow, ShowWindow, SetWindowPos, GetLastInputInfo, GetKeyState,
 * SetParent), kernel32.dll (Beep, SetLocalTime),
 * coredll.dll (SetSystemTime) and CryptoMatrix.dll (DES3_Decrypt, f, HexToBin). Each program maps those DLL names
 * to libwin32stub.so with <dllmap> in its .config (see dllmap.config beside this file).
 *
 * Window calls: the handle of a Mono form is its X11 window. The calls open a connection of their own to $DISPLAY
 * (libX11 loaded at run time) and raise, map or focus the window's top-level; they change no position or size
 * (Mono keeps those) and keep no "topmost" state (that needs a window manager). With no X they do nothing and
 * return 0. GetLastInputInfo reports the X server's last input (MIT-SCREEN-SAVER idle time, libXss) on the clock
 * of Mono's Environment.TickCount; with no X it fails. Beep rings the terminal bell and waits the duration.
 * SetLocalTime/SetSystemTime change no clock and fail (EPERM).
 *
 * CryptoMatrix: 3DES (DES-EDE, ECB, two 8-byte blocks). f with direction 1 fills Key1, Key2, Key3 and CipherText
 * from a 40-byte buffer laid out in that order; DES3_Decrypt turns CipherText into PlainText with the three keys.
 */
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* ---- CryptoMatrix.dll ---- */

/* The layout of StockQuote.DESSTRUCT (ANSI chars, no padding). */
typedef struct {
    char Key1[8], Key2[8], Key3[8];
    char PlainText[16];
    char CipherText[16];
} DESSTRUCT;

static const unsigned char IP[64] = {58,50,42,34,26,18,10,2,60,52,44,36,28,20,12,4,62,54,46,38,30,22,14,6,
    64,56,48,40,32,24,16,8,57,49,41,33,25,17,9,1,59,51,43,35,27,19,11,3,61,53,45,37,29,21,13,5,63,55,47,39,31,23,15,7};
static const unsigned char FP[64] = {40,8,48,16,56,24,64,32,39,7,47,15,55,23,63,31,38,6,46,14,54,22,62,30,
    37,5,45,13,53,21,61,29,36,4,44,12,52,20,60,28,35,3,43,11,51,19,59,27,34,2,42,10,50,18,58,26,33,1,41,9,49,17,57,25};
static const unsigned char E[48] = {32,1,2,3,4,5,4,5,6,7,8,9,8,9,10,11,12,13,12,13,14,15,16,17,
    16,17,18,19,20,21,20,21,22,23,24,25,24,25,26,27,28,29,28,29,30,31,32,1};
static const unsigned char P[32] = {16,7,20,21,29,12,28,17,1,15,23,26,5,18,31,10,2,8,24,14,32,27,3,9,19,13,30,6,22,11,4,25};
static const unsigned char PC1[56] = {57,49,41,33,25,17,9,1,58,50,42,34,26,18,10,2,59,51,43,35,27,19,11,3,60,52,44,36,
    63,55,47,39,31,23,15,7,62,54,46,38,30,22,14,6,61,53,45,37,29,21,13,5,28,20,12,4};
static const unsigned char PC2[48] = {14,17,11,24,1,5,3,28,15,6,21,10,23,19,12,4,26,8,16,7,27,20,13,2,
    41,52,31,37,47,55,30,40,51,45,33,48,44,49,39,56,34,53,46,42,50,36,29,32};
static const unsigned char SHIFTS[16] = {1,1,2,2,2,2,2,2,1,2,2,2,2,2,2,1};
static const unsigned char S[8][64] = {
    {14,4,13,1,2,15,11,8,3,10,6,12,5,9,0,7,0,15,7,4,14,2,13,1,10,6,12,11,9,5,3,8,
     4,1,14,8,13,6,2,11,15,12,9,7,3,10,5,0,15,12,8,2,4,9,1,7,5,11,3,14,10,0,6,13},
    {15,1,8,14,6,11,3,4,9,7,2,13,12,0,5,10,3,13,4,7,15,2,8,14,12,0,1,10,6,9,11,5,
     0,14,7,11,10,4,13,1,5,8,12,6,9,3,2,15,13,8,10,1,3,15,4,2,11,6,7,12,0,5,14,9},
    {10,0,9,14,6,3,15,5,1,13,12,7,11,4,2,8,13,7,0,9,3,4,6,10,2,8,5,14,12,11,15,1,
     13,6,4,9,8,15,3,0,11,1,2,12,5,10,14,7,1,10,13,0,6,9,8,7,4,15,14,3,11,5,2,12},
    {7,13,14,3,0,6,9,10,1,2,8,5,11,12,4,15,13,8,11,5,6,15,0,3,4,7,2,12,1,10,14,9,
     10,6,9,0,12,11,7,13,15,1,3,14,5,2,8,4,3,15,0,6,10,1,13,8,9,4,5,11,12,7,2,14},
    {2,12,4,1,7,10,11,6,8,5,3,15,13,0,14,9,14,11,2,12,4,7,13,1,5,0,15,10,3,9,8,6,
     4,2,1,11,10,13,7,8,15,9,12,5,6,3,0,14,11,8,12,7,1,14,2,13,6,15,0,9,10,4,5,3},
    {12,1,10,15,9,2,6,8,0,13,3,4,14,7,5,11,10,15,4,2,7,12,9,5,6,1,13,14,0,11,3,8,
     9,14,15,5,2,8,12,3,7,0,4,10,1,13,11,6,4,3,2,12,9,5,15,10,11,14,1,7,6,0,8,13},
    {4,11,2,14,15,0,8,13,3,12,9,7,5,10,6,1,13,0,11,7,4,9,1,10,14,3,5,12,2,15,8,6,
     1,4,11,13,12,3,7,14,10,15,6,8,0,5,9,2,6,11,13,8,1,4,10,7,9,5,0,15,14,2,3,12},
    {13,2,8,4,6,15,11,1,10,9,3,14,5,0,12,7,1,15,13,8,10,3,7,4,12,5,6,11,0,14,9,2,
     7,11,4,1,9,12,14,2,0,6,10,13,15,3,5,8,2,1,14,7,4,10,8,13,15,12,9,0,3,5,6,11}};

/* Bit t[i] of an n-bit value (bits numbered from 1 at the top) becomes bit i of the result. */
static uint64_t permute(uint64_t in, const unsigned char *t, int n, int inbits)
{
    uint64_t out = 0;
    for (int i = 0; i < n; i++)
        out = (out << 1) | ((in >> (inbits - t[i])) & 1);
    return out;
}

static uint64_t load64(const char *p)
{
    uint64_t v = 0;
    for (int i = 0; i < 8; i++)
        v = (v << 8) | (unsigned char)p[i];
    return v;
}

static void store64(char *p, uint64_t v)
{
    for (int i = 7; i >= 0; i--, v >>= 8)
        p[i] = (char)(v & 0xFF);
}

/* The sixteen round keys of one 8-byte DES key (parity bits ignored). */
static void des_keys(const char *key, uint64_t sub[16])
{
    uint64_t cd = permute(load64(key), PC1, 56, 64);
    uint32_t c = (uint32_t)(cd >> 28), d = (uint32_t)(cd & 0xFFFFFFF);
    for (int i = 0; i < 16; i++) {
        for (int s = 0; s < SHIFTS[i]; s++) {
            c = ((c << 1) | (c >> 27)) & 0xFFFFFFF;
            d = ((d << 1) | (d >> 27)) & 0xFFFFFFF;
        }
        sub[i] = permute(((uint64_t)c << 28) | d, PC2, 48, 56);
    }
}

static uint64_t des_block(uint64_t b, const uint64_t sub[16], int decrypt)
{
    b = permute(b, IP, 64, 64);
    uint32_t l = (uint32_t)(b >> 32), r = (uint32_t)b;
    for (int i = 0; i < 16; i++) {
        uint64_t x = permute(r, E, 48, 32) ^ sub[decrypt ? 15 - i : i];
        uint32_t s = 0;
        for (int j = 0; j < 8; j++) {
            int v = (int)((x >> (42 - 6 * j)) & 63);
            s = (s << 4) | S[j][(v & 32) + ((v & 1) << 4) + ((v >> 1) & 15)];
        }
        uint32_t t = r;
        r = l ^ (uint32_t)permute(s, P, 32, 32);
        l = t;
    }
    return permute(((uint64_t)r << 32) | l, FP, 64, 64);
}

/* PlainText = D(Key1, E(Key2, D(Key3, CipherText))), block by block. Returns the bytes written. */
int64_t DES3_Decrypt(DESSTRUCT *des)
{
    uint64_t k1[16], k2[16], k3[16];
    des_keys(des->Key1, k1);
    des_keys(des->Key2, k2);
    des_keys(des->Key3, k3);
    for (int i = 0; i < 16; i += 8) {
        uint64_t b = load64(des->CipherText + i);
        store64(des->PlainText + i, des_block(des_block(des_block(b, k3, 1), k2, 0), k1, 1));
    }
    return 16;
}

/* Direction 1: Key1, Key2, Key3 and CipherText from the 40 bytes at buf. Returns the bytes read, 0 for any other direction. */
int64_t f(DESSTRUCT *des, const unsigned char *buf, int32_t direction)
{
    if (direction != 1)
        return 0;
    memcpy(des->Key1, buf, 8);
    memcpy(des->Key2, buf + 8, 8);
    memcpy(des->Key3, buf + 16, 8);
    memcpy(des->CipherText, buf + 24, 16);
    return 40;
}

static int hexval(unsigned char c)
{
    return c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
}

/* Two hex characters to one byte, hexLen characters in all. Returns the bytes written, or -1 at a character that is not hex. */
int64_t HexToBin(const unsigned char *hex, unsigned char *bin, int64_t hexLen)
{
    for (int64_t i = 0; i + 1 < hexLen; i += 2) {
        int hi = hexval(hex[i]), lo = hexval(hex[i + 1]);
        if (hi < 0 || lo < 0)
            return -1;
        bin[i / 2] = (unsigned char)(hi << 4 | lo);
    }
    return hexLen / 2;
}

/* ---- user32.dll, through X11 ---- */

typedef unsigned long XID;
typedef int (*XErrorHandler)(void *display, void *event);
typedef struct { XID window; int state, kind; unsigned long til_or_since, idle, eventMask; } XScreenSaverInfo;

static struct {
    void *(*OpenDisplay)(const char *);
    int (*CloseDisplay)(void *);
    int (*QueryTree)(void *, XID, XID *, XID *, XID **, unsigned *);
    int (*Free)(void *);
    int (*RaiseWindow)(void *, XID);
    int (*LowerWindow)(void *, XID);
    int (*MapWindow)(void *, XID);
    int (*SetInputFocus)(void *, XID, int, unsigned long);
    int (*Sync)(void *, int);
    XErrorHandler (*SetErrorHandler)(XErrorHandler);
    XID (*DefaultRootWindow)(void *);
    int (*ScreenSaverQueryInfo)(void *, XID, XScreenSaverInfo *);
    int (*QueryKeymap)(void *, char[32]);
    unsigned char (*KeysymToKeycode)(void *, XID);
} x;
static pthread_once_t x_once = PTHREAD_ONCE_INIT;
static int x_error;

static void x_load(void)
{
    void *l = dlopen("libX11.so.6", RTLD_LAZY), *ss = dlopen("libXss.so.1", RTLD_LAZY);
    if (!l)
        return;
    *(void **)&x.CloseDisplay = dlsym(l, "XCloseDisplay");
    *(void **)&x.QueryTree = dlsym(l, "XQueryTree");
    *(void **)&x.Free = dlsym(l, "XFree");
    *(void **)&x.RaiseWindow = dlsym(l, "XRaiseWindow");
    *(void **)&x.LowerWindow = dlsym(l, "XLowerWindow");
    *(void **)&x.MapWindow = dlsym(l, "XMapWindow");
    *(void **)&x.SetInputFocus = dlsym(l, "XSetInputFocus");
    *(void **)&x.Sync = dlsym(l, "XSync");
    *(void **)&x.SetErrorHandler = dlsym(l, "XSetErrorHandler");
    *(void **)&x.DefaultRootWindow = dlsym(l, "XDefaultRootWindow");
    *(void **)&x.QueryKeymap = dlsym(l, "XQueryKeymap");
    *(void **)&x.KeysymToKeycode = dlsym(l, "XKeysymToKeycode");
    if (ss)
        *(void **)&x.ScreenSaverQueryInfo = dlsym(ss, "XScreenSaverQueryInfo");
    *(void **)&x.OpenDisplay = dlsym(l, "XOpenDisplay");
}

static int on_x_error(void *display, void *event)
{
    (void)display; (void)event;
    x_error = 1;
    return 0;
}

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static XErrorHandler x_old;

/* A connection of its own, with X errors counted instead of ending the process; NULL where there is no X. */
static void *x_begin(void)
{
    pthread_once(&x_once, x_load);
    void *d = x.OpenDisplay ? x.OpenDisplay(NULL) : NULL;
    if (d) {
        pthread_mutex_lock(&x_lock);
        x_error = 0;
        x_old = x.SetErrorHandler(on_x_error);
    }
    return d;
}

/* 1 when every request since x_begin went through. */
static int x_end(void *d)
{
    x.Sync(d, 0);
    x.SetErrorHandler(x_old);
    int ok = !x_error;
    pthread_mutex_unlock(&x_lock);
    x.CloseDisplay(d);
    return ok;
}

/* The window's ancestor that is a child of the root (the window itself, or the window manager's frame). */
static XID x_toplevel(void *d, XID w, int map)
{
    XID root, parent, *kids;
    unsigned n;
    while (x.QueryTree(d, w, &root, &parent, &kids, &n)) {
        if (kids)
            x.Free(kids);
        if (map)
            x.MapWindow(d, w);
        if (parent == root || parent == 0)
            break;
        w = parent;
    }
    return w;
}

/* Raises the window's top-level and gives the window the keyboard focus (X window ids fit in 32 bits: some callers pass an int). */
int32_t SetForegroundWindow(uintptr_t hWnd)
{
    void *d = x_begin();
    if (!d)
        return 0;
    x.RaiseWindow(d, x_toplevel(d, (XID)(uint32_t)hWnd, 0));
    x.SetInputFocus(d, (XID)(uint32_t)hWnd, 2 /* RevertToParent */, 0 /* CurrentTime */);
    return x_end(d);
}

/* Any show command maps the window and its ancestors and raises its top-level; hiding (0) is left to Mono. */
int32_t ShowWindow(uintptr_t hWnd, int32_t nCmdShow)
{
    if (nCmdShow == 0)
        return 0;
    void *d = x_begin();
    if (!d)
        return 0;
    x.RaiseWindow(d, x_toplevel(d, (XID)(uint32_t)hWnd, 1));
    return x_end(d);
}

/* Only the z-order: HWND_TOPMOST (-1) and HWND_TOP (0) raise the
   top-level, HWND_BOTTOM (1) lowers it, HWND_NOTOPMOST (-2) leaves it; SWP_NOZORDER (4) skips that. */
int32_t SetWindowPos(int32_t hWnd, int32_t hWndInsertAfter, int32_t X, int32_t Y, int32_t cx, int32_t cy, int32_t uFlags)
{
    (void)X; (void)Y; (void)cx; (void)cy;
    void *d = x_begin();
    if (!d)
        return 0;
    XID top = x_toplevel(d, (XID)(uint32_t)hWnd, 0);
    if (!(uFlags & 4) && (hWndInsertAfter == -1 || hWndInsertAfter == 0))
        x.RaiseWindow(d, top);
    else if (!(uFlags & 4) && hWndInsertAfter == 1)
        x.LowerWindow(d, top);
    return x_end(d);
}

/* Letters and digits (their virtual-key codes are their ASCII codes): -128 while the key is down on the X server, else 0.
   No toggle state is kept; other keys and no X give 0. */
int16_t GetKeyState(int32_t nVirtKey)
{
    if (!((nVirtKey >= 'A' && nVirtKey <= 'Z') || (nVirtKey >= '0' && nVirtKey <= '9')))
        return 0;
    void *d = x_begin();
    if (!d)
        return 0;
    char keys[32];
    unsigned char code = x.KeysymToKeycode(d, (XID)(nVirtKey >= 'A' ? nVirtKey + 32 : nVirtKey));
    int down = code && x.QueryKeymap(d, keys) && (keys[code / 8] & (1 << (code % 8)));
    x_end(d);
    return down ? -128 : 0;
}

/* Changes no parent (its one caller passes a process handle, not a window) and returns NULL, the failure value. */
uintptr_t SetParent(uintptr_t hWndChild, uintptr_t hWndNewParent)
{
    (void)hWndChild; (void)hWndNewParent;
    return 0;
}

typedef struct { uint32_t cbSize, dwTime; } LASTINPUTINFO;

/* dwTime: the X server's last input, in the milliseconds of Mono's Environment.TickCount (CLOCK_MONOTONIC). */
int32_t GetLastInputInfo(LASTINPUTINFO *plii)
{
    if (plii->cbSize != sizeof(LASTINPUTINFO))
        return 0;
    void *d = x_begin();
    if (!d)
        return 0;
    XScreenSaverInfo info;
    int ok = x.ScreenSaverQueryInfo && x.ScreenSaverQueryInfo(d, x.DefaultRootWindow(d), &info);
    ok = x_end(d) && ok;
    if (ok) {
        struct timespec ts;
        clock_gettime(CLOCK_MONOTONIC, &ts);
        plii->dwTime = (uint32_t)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000 - info.idle);
    }
    return ok;
}

/* ---- kernel32.dll, coredll.dll ---- */

/* Rings the terminal bell (where stderr is one) and waits the duration, as a beep would. */
int32_t Beep(uint32_t dwFreq, uint32_t dwDuration)
{
    (void)dwFreq;
    if (isatty(2))
        (void)!write(2, "\a", 1);
    usleep(dwDuration * 1000);
    return 1;
}

/* The clock is the machine's, not the program's: nothing changes, and the call fails. */
int32_t SetLocalTime(const void *lpSystemTime)
{
    (void)lpSystemTime;
    errno = EPERM;
    return 0;
}

uint32_t SetSystemTime(const void *lpSystemTime)
{
    (void)lpSystemTime;
    errno = EPERM;
    return 0;
}
