/* winapi.c - stands in for Windows' user32, kernel32, hid and setupapi: the functions the program's
 * P/Invokes call, run under Mono on Linux. One library; libuser32.so, libkernel32.so, libhid.so and
 * libsetupapi.so are links to it, so all share one state (see Makefile).
 * HID: enumeration (SetupDi*, HidD_*, HidP_GetCaps) finds one device, the emulated keyboard (keyboard.c)
 * or, in bootloader mode, its bootloader (bootloader.c); CreateFile/ReadFile/WriteFile carry its reports.
 * Windows are X11 windows (a window handle is the X window id): posted messages are ClientMessages
 * "_SWF_PostMessageAtom" that Mono's Windows Forms hands to WndProc; the low-level keyboard and mouse
 * hooks get the X input seen through XRecord.
 * Run: LD_LIBRARY_PATH=<this dir> MONO_CONFIG=<this dir>/mono.config mono JALLAVAN.exe (see Makefile).
 * Env: KBD_MODEL   model of the emulated keyboard (keyboard.c)
 *      WINAPI_LOG  file getting one line per report: time, IN|OUT (as seen by the program), kbd|boot, hex
 *      WINAPI_CTL  control file, carried out from its start when the library loads, then polled every
 *                  200 ms for appended lines: "unplug" (the device goes away: open handles fail,
 *                  WM_DEVICECHANGE DBT_DEVICEREMOVECOMPLETE), "plug" (it comes back: DBT_DEVICEARRIVAL);
 *                  any other line goes to kbd_control(line) when keyboard.c defines it. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/mman.h>
#include <sys/syscall.h>
#include <time.h>
#include <unistd.h>
#include <X11/XF86keysym.h>
#include <X11/XKBlib.h>
#include <X11/Xlib.h>
#include <X11/Xproto.h>
#include <X11/extensions/XTest.h>
#include <X11/extensions/record.h>
#include <X11/keysym.h>
#include "keyboard.h"

#define API __attribute__((visibility("default")))
#define ALIAS(f) __attribute__((alias(#f)))
#define BOOL int /* Xproto.h has its own BOOL */
typedef uint32_t DWORD;
typedef intptr_t HANDLE;
typedef uint16_t WCHAR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int x, y; } POINT;

static const GUID hid_guid = {0x4D1E55B2, 0xF16F, 0x11CF, {0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}};
void kbd_control(const char *line) __attribute__((weak));

static pthread_mutex_t mu; /* recursive: keyboard.c calls back (dev_queue_input ...) from kbd_write */
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static int plugged = 1, boot, gen = 1;
static FILE *logfile;
static __thread DWORD last_err;

/* Mono's SetLastError=true takes errno as the Win32 error: set it last, right before returning */
static int fail(DWORD e) { last_err = e; errno = e; return 0; }
static int ok(void) { last_err = 0; errno = 0; return 1; }
API DWORD GetLastError(void) { return last_err; }
API DWORD GetCurrentThreadId(void) { return (DWORD)syscall(SYS_gettid); }

/* ---------------- log ---------------- */
void dev_log(const char *dir, const unsigned char *rep, int len)
{
    struct timespec ts;
    struct tm tm;
    int i;
    if (!logfile) return;
    clock_gettime(CLOCK_REALTIME, &ts);
    localtime_r(&ts.tv_sec, &tm);
    pthread_mutex_lock(&mu);
    fprintf(logfile, "%02d:%02d:%02d.%03ld %s %s", tm.tm_hour, tm.tm_min, tm.tm_sec, ts.tv_nsec / 1000000, dir, boot ? "boot" : "kbd");
    for (i = 0; i < len; i++) fprintf(logfile, " %02x", rep[i]);
    fputc('\n', logfile);
    fflush(logfile);
    pthread_mutex_unlock(&mu);
}

/* ---------------- device handles ---------------- */
#define NH 64
#define QN 128
#define H0 0x7100 /* handle value of slot 0; Windows-like multiples of 4 */
struct hd { int used, gen, boot, rd, head, n; unsigned char q[QN][KBD_REPORT_LEN]; };
static struct hd hs[NH];

static struct hd *hget(HANDLE h)
{
    intptr_t i = (h - H0) / 4;
    return (h >= H0 && (h - H0) % 4 == 0 && i < NH && hs[i].used) ? &hs[i] : NULL;
}
static int live(struct hd *d) { return d && d->gen == gen && plugged; }
static unsigned short cur_vid(void) { return boot ? boot_vid() : kbd_vid(); }
static unsigned short cur_pid(void) { return boot ? boot_pid() : kbd_pid(); }
static void devpath(char *s)
{
    sprintf(s, "\\\\?\\hid#vid_%04x&pid_%04x#7&1f2e3d4c&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", cur_vid(), cur_pid());
}

void dev_queue_input(const unsigned char *rep, int len)
{
    int i;
    if (len > KBD_REPORT_LEN) len = KBD_REPORT_LEN;
    pthread_mutex_lock(&mu);
    dev_log("IN", rep, len);
    for (i = 0; i < NH; i++) {
        struct hd *d = &hs[i];
        if (!d->used || !d->rd || !live(d)) continue;
        if (d->n == QN) { d->head = (d->head + 1) % QN; d->n--; } /* full: the oldest is lost */
        memset(d->q[(d->head + d->n) % QN], 0, KBD_REPORT_LEN);
        memcpy(d->q[(d->head + d->n) % QN], rep, len);
        d->n++;
    }
    pthread_cond_broadcast(&cv);
    pthread_mutex_unlock(&mu);
}

static HANDLE create_file(const char *path, DWORD access)
{
    char p[256];
    int i;
    pthread_mutex_lock(&mu);
    devpath(p);
    for (i = 0; plugged && !strcasecmp(path, p) && i < NH; i++)
        if (!hs[i].used) {
            memset(&hs[i], 0, sizeof hs[i]);
            hs[i].used = 1; hs[i].gen = gen; hs[i].boot = boot;
            hs[i].rd = (access & 0x80000000u) != 0; /* GENERIC_READ: gets input reports */
            pthread_mutex_unlock(&mu);
            ok();
            return H0 + 4 * i;
        }
    pthread_mutex_unlock(&mu);
    fail(2); /* ERROR_FILE_NOT_FOUND */
    return -1;
}

static void w2a(const WCHAR *w, char *s, int n)
{
    int i = 0;
    for (; w && *w && i < n - 1; w++) s[i++] = *w < 0x80 ? (char)*w : '?';
    s[i] = 0;
}

API HANDLE CreateFileA(const char *path, DWORD access, DWORD share, void *sec, DWORD disp, DWORD flags, HANDLE tmpl)
{
    return create_file(path ? path : "", access);
}
API HANDLE CreateFileW(const WCHAR *path, DWORD access, DWORD share, void *sec, DWORD disp, DWORD flags, HANDLE tmpl)
{
    char s[256];
    w2a(path, s, sizeof s);
    return create_file(s, access);
}

API BOOL CloseHandle(HANDLE h)
{
    struct hd *d;
    pthread_mutex_lock(&mu);
    d = hget(h);
    if (d) d->used = 0;
    pthread_cond_broadcast(&cv);
    pthread_mutex_unlock(&mu);
    return d ? ok() : fail(6); /* ERROR_INVALID_HANDLE */
}

/* Windows ends a blocked ReadFile with its process; Mono at exit waits for every thread to leave native
 * code, so a read also ends when Mono shuts down */
int mono_runtime_is_shutting_down(void) __attribute__((weak));
static int shutting_down(void) { return mono_runtime_is_shutting_down && mono_runtime_is_shutting_down(); }

/* blocks until a report is there; fails when the device goes away or the handle is closed */
API BOOL ReadFile(HANDLE h, void *buf, DWORD n, DWORD *got, void *ov)
{
    struct hd *d;
    struct timespec t;
    int len = n < KBD_REPORT_LEN ? (int)n : KBD_REPORT_LEN;
    if (got) *got = 0;
    pthread_mutex_lock(&mu);
    while ((d = hget(h)) && live(d) && !d->n && !shutting_down()) {
        clock_gettime(CLOCK_REALTIME, &t);
        t.tv_nsec += 200000000;
        if (t.tv_nsec >= 1000000000) { t.tv_sec++; t.tv_nsec -= 1000000000; }
        pthread_cond_timedwait(&cv, &mu, &t);
    }
    if (!d || !live(d) || !d->n) {
        pthread_mutex_unlock(&mu);
        return fail(!d ? 6 : !live(d) ? 1167 : 995); /* ERROR_DEVICE_NOT_CONNECTED, ERROR_OPERATION_ABORTED */
    }
    memcpy(buf, d->q[d->head], len);
    d->head = (d->head + 1) % QN;
    d->n--;
    pthread_mutex_unlock(&mu);
    if (got) *got = len;
    return ok();
}

API BOOL WriteFile(HANDLE h, const void *buf, DWORD n, DWORD *put, void *ov)
{
    struct hd *d;
    if (put) *put = 0;
    pthread_mutex_lock(&mu);
    d = hget(h);
    if (!live(d) || n != KBD_REPORT_LEN) {
        pthread_mutex_unlock(&mu);
        return fail(!d ? 6 : !live(d) ? 1167 : 87); /* ERROR_INVALID_PARAMETER: not one report */
    }
    dev_log("OUT", buf, n);
    if (d->boot) boot_write(buf, n);
    else kbd_write(buf, n);
    pthread_mutex_unlock(&mu);
    if (put) *put = n;
    return ok();
}

/* ---------------- setupapi / hid ---------------- */
struct devset { int n; char path[256]; };
typedef struct { DWORD cbSize; GUID guid; DWORD flags; uintptr_t reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { DWORD cbSize; GUID guid; DWORD devinst; uintptr_t reserved; } SP_DEVINFO_DATA;
typedef struct { DWORD size; uint16_t vid, pid, ver; } HIDD_ATTRIBUTES;
typedef struct { uint16_t usage, page, in_len, out_len, feat_len, reserved[17], counts[10]; } HIDP_CAPS;

static HANDLE class_devs(const GUID *g, DWORD flags)
{
    struct devset *s = calloc(1, sizeof *s);
    pthread_mutex_lock(&mu);
    if (plugged && (!g || !memcmp(g, &hid_guid, sizeof *g))) { s->n = 1; devpath(s->path); } /* a present snapshot */
    pthread_mutex_unlock(&mu);
    ok();
    return (HANDLE)s;
}
API HANDLE SetupDiGetClassDevsA(const GUID *g, const char *en, HANDLE parent, DWORD flags) { return class_devs(g, flags); }
API HANDLE SetupDiGetClassDevsW(const GUID *g, const WCHAR *en, HANDLE parent, DWORD flags) { return class_devs(g, flags); }

API BOOL SetupDiDestroyDeviceInfoList(HANDLE set)
{
    free((void *)set);
    return ok();
}

API BOOL SetupDiEnumDeviceInterfaces(HANDLE set, void *info, const GUID *g, DWORD idx, SP_DEVICE_INTERFACE_DATA *d)
{
    struct devset *s = (struct devset *)set;
    if (!s || (intptr_t)s == -1) return fail(6);
    if (idx >= (DWORD)s->n || !g || memcmp(g, &hid_guid, sizeof *g)) return fail(259); /* ERROR_NO_MORE_ITEMS */
    d->guid = hid_guid;
    d->flags = 1; /* SPINT_ACTIVE */
    d->reserved = idx;
    return ok();
}

static BOOL iface_detail(HANDLE set, SP_DEVICE_INTERFACE_DATA *d, void *detail, DWORD size, DWORD *need, SP_DEVINFO_DATA *info, int wide)
{
    struct devset *s = (struct devset *)set;
    size_t i, len, req;
    if (!s || !d || d->reserved >= (uintptr_t)s->n) return fail(87);
    len = strlen(s->path) + 1;
    req = 4 + len * (wide ? 2 : 1);
    if (need) *need = req;
    if (info) { info->guid = (GUID){0x745A17A0, 0x74D3, 0x11D0, {0xB6, 0xFE, 0x00, 0xA0, 0xC9, 0x0F, 0x57, 0xDA}}; info->devinst = 1; }
    if (!detail || size < req) return fail(122); /* ERROR_INSUFFICIENT_BUFFER */
    for (i = 0; i < len; i++) /* DevicePath follows the DWORD cbSize */
        if (wide) ((WCHAR *)((char *)detail + 4))[i] = (unsigned char)s->path[i];
        else ((char *)detail + 4)[i] = s->path[i];
    return ok();
}
API BOOL SetupDiGetDeviceInterfaceDetailA(HANDLE set, SP_DEVICE_INTERFACE_DATA *d, void *det, DWORD size, DWORD *need, SP_DEVINFO_DATA *info)
{
    return iface_detail(set, d, det, size, need, info, 0);
}
API BOOL SetupDiGetDeviceInterfaceDetailW(HANDLE set, SP_DEVICE_INTERFACE_DATA *d, void *det, DWORD size, DWORD *need, SP_DEVINFO_DATA *info)
{
    return iface_detail(set, d, det, size, need, info, 1);
}

API void HidD_GetHidGuid(GUID *g) { *g = hid_guid; }

API BOOL HidD_GetAttributes(HANDLE h, HIDD_ATTRIBUTES *a)
{
    struct hd *d;
    pthread_mutex_lock(&mu);
    d = hget(h);
    if (live(d)) {
        a->vid = d->boot ? boot_vid() : kbd_vid();
        a->pid = d->boot ? boot_pid() : kbd_pid();
        a->ver = d->boot ? 0 : kbd_version();
    }
    pthread_mutex_unlock(&mu);
    return live(d) ? ok() : fail(d ? 1167 : 6);
}

static const char preparsed[] = "HidP KDR"; /* opaque blob; only HidP_GetCaps looks at it */
API BOOL HidD_GetPreparsedData(HANDLE h, const void **pp)
{
    int l;
    pthread_mutex_lock(&mu);
    l = live(hget(h));
    pthread_mutex_unlock(&mu);
    if (!l) return fail(6);
    *pp = preparsed;
    return ok();
}
API BOOL HidD_FreePreparsedData(const void *p) { return ok(); }

API int HidP_GetCaps(const void *pp, HIDP_CAPS *c)
{
    if (pp != preparsed) return (int)0xC0110001; /* HIDP_STATUS_INVALID_PREPARSED_DATA */
    memset(c, 0, sizeof *c);
    c->usage = 1;
    c->page = 0xFF00; /* vendor-defined collection */
    c->in_len = c->out_len = KBD_REPORT_LEN;
    c->counts[0] = 1; /* NumberLinkCollectionNodes */
    return 0x00110000; /* HIDP_STATUS_SUCCESS */
}

/* ---------------- X11 ---------------- */
static pthread_mutex_t xmu = PTHREAD_MUTEX_INITIALIZER;
static Display *xd;
static Atom a_post;
static int (*prev_eh)(Display *, XErrorEvent *);

static int on_xerror(Display *d, XErrorEvent *e) /* a window that is gone: no error for ours */
{
    return d == xd || !prev_eh ? 0 : prev_eh(d, e);
}
static int xopen(void) /* call with xmu held */
{
    if (!xd && (xd = XOpenDisplay(NULL))) {
        a_post = XInternAtom(xd, "_SWF_PostMessageAtom", False);
        prev_eh = XSetErrorHandler(on_xerror);
    }
    return xd != NULL;
}
#define XLOCK(fail_value) do { pthread_mutex_lock(&xmu); if (!xopen()) { pthread_mutex_unlock(&xmu); return fail_value; } } while (0)
#define XUNLOCK() pthread_mutex_unlock(&xmu)

static void post(Window w, unsigned msg, long wp, long lp)
{
    XEvent e;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = w;
    e.xclient.message_type = a_post;
    e.xclient.format = 32;
    e.xclient.data.l[0] = (long)w;
    e.xclient.data.l[1] = msg;
    e.xclient.data.l[2] = wp;
    e.xclient.data.l[3] = lp;
    XSendEvent(xd, w, False, NoEventMask, &e);
    XFlush(xd);
}

/* window handles, messages and parameters travel as 32 bits (format 32), callers declare them as int */
API BOOL PostMessageA(HANDLE hwnd, unsigned msg, intptr_t wp, intptr_t lp)
{
    if (!(uint32_t)hwnd) return fail(1400); /* ERROR_INVALID_WINDOW_HANDLE */
    XLOCK(0);
    post((uint32_t)hwnd, msg, (int)wp, (int)lp);
    XUNLOCK();
    return ok();
}
API BOOL PostMessageW(HANDLE, unsigned, intptr_t, intptr_t) ALIAS(PostMessageA);
API BOOL PostMessage(HANDLE, unsigned, intptr_t, intptr_t) ALIAS(PostMessageA);

/* no synchronous call into another thread's window procedure here: the message is posted; the window
 * drag (WM_SYSCOMMAND after ReleaseCapture) has no move loop here and only returns */
API intptr_t SendMessageA(HANDLE hwnd, unsigned msg, intptr_t wp, intptr_t lp)
{
    if (msg != 0x112) PostMessageA(hwnd, msg, wp, lp);
    return 0;
}
API intptr_t SendMessageW(HANDLE, unsigned, intptr_t, intptr_t) ALIAS(SendMessageA);
API intptr_t SendMessage(HANDLE, unsigned, intptr_t, intptr_t) ALIAS(SendMessageA);

static Window parent_of(Window w) /* X parent, 0 for a top-level window */
{
    Window root, parent = 0, *kids = NULL;
    unsigned n;
    if (!w || !XQueryTree(xd, w, &root, &parent, &kids, &n)) return 0;
    if (kids) XFree(kids);
    return parent == root ? 0 : parent;
}
/* Mono makes each control two X windows: the outer ("whole") one and, inside it, the client one whose id
 * is the control's Handle; child controls' outer windows sit in the parent's client window */
static Window client_of(Window w)
{
    Window root, parent, *kids = NULL, c = w;
    unsigned n = 0;
    if (w && XQueryTree(xd, w, &root, &parent, &kids, &n) && n) c = kids[0];
    if (kids) XFree(kids);
    return c;
}
static Window top_of(Window w)
{
    Window p;
    while ((p = parent_of(w))) w = p;
    return w;
}

API HANDLE GetParent(HANDLE hwnd)
{
    Window p;
    XLOCK(0);
    p = parent_of(parent_of((uint32_t)hwnd));
    XUNLOCK();
    return p;
}

/* GW_HWNDFIRST 0, GW_HWNDLAST 1, GW_HWNDNEXT 2, GW_HWNDPREV 3, GW_CHILD 5; X lists children bottom first */
API HANDLE GetWindow(HANDLE hwnd, unsigned cmd)
{
    Window h = (uint32_t)hwnd, whole, list = 0, root, parent, *kids = NULL, r = 0;
    unsigned n = 0, i;
    if (!h) return 0;
    XLOCK(0);
    whole = parent_of(h);
    if (cmd == 5) list = h;
    else if (whole && XQueryTree(xd, whole, &root, &list, &kids, &n) && kids) XFree(kids);
    kids = NULL;
    if (!list || !XQueryTree(xd, list, &root, &parent, &kids, &n)) n = 0;
    for (i = 0; i < n && kids[i] != whole; i++) ;
    if (n && (cmd == 5 || cmd == 0)) r = kids[n - 1];
    else if (n && cmd == 1) r = kids[0];
    else if (cmd == 2 && i < n && i > 0) r = kids[i - 1];
    else if (cmd == 3 && i + 1 < n) r = kids[i + 1];
    if (kids) XFree(kids);
    r = r ? client_of(r) : 0;
    XUNLOCK();
    return r;
}

/* GWL_STYLE (-16): an overlapped top-level or a child control, WS_VISIBLE when mapped */
API intptr_t GetWindowLongA(HANDLE hwnd, int idx)
{
    XWindowAttributes a;
    intptr_t s = 0;
    if (idx != -16 || !(uint32_t)hwnd) return 0;
    XLOCK(0);
    if (XGetWindowAttributes(xd, (uint32_t)hwnd, &a))
        s = (parent_of(parent_of((uint32_t)hwnd)) ? 0x46010000 : 0x06CF0000) | (a.map_state == IsViewable ? 0x10000000 : 0);
    XUNLOCK();
    return s;
}
API intptr_t GetWindowLongW(HANDLE, int) ALIAS(GetWindowLongA);
API intptr_t GetWindowLong(HANDLE, int) ALIAS(GetWindowLongA);
API intptr_t GetWindowLongPtrA(HANDLE, int) ALIAS(GetWindowLongA);
API intptr_t GetWindowLongPtrW(HANDLE, int) ALIAS(GetWindowLongA);
API intptr_t GetWindowLongPtr(HANDLE, int) ALIAS(GetWindowLongA);

API BOOL GetCursorPos(POINT *p)
{
    Window r, c;
    int wx, wy;
    unsigned m;
    XLOCK(0);
    XQueryPointer(xd, DefaultRootWindow(xd), &r, &c, &p->x, &p->y, &wx, &wy, &m);
    XUNLOCK();
    return ok();
}

API HANDLE WindowFromPoint(POINT p)
{
    Window root, w, c;
    int x, y;
    XLOCK(0);
    w = root = DefaultRootWindow(xd);
    while (XTranslateCoordinates(xd, root, w, p.x, p.y, &x, &y, &c) && c) w = c;
    XUNLOCK();
    return w;
}

static Window find_name(Window w, const char *title)
{
    Window root, parent, *kids = NULL, r = 0;
    unsigned n = 0, i;
    char *name = NULL;
    if (XFetchName(xd, w, &name) && name) {
        if (!strcmp(name, title)) r = w;
        XFree(name);
    }
    if (!r && XQueryTree(xd, w, &root, &parent, &kids, &n))
        for (i = n; i-- > 0 && !r;) r = find_name(kids[i], title);
    if (kids) XFree(kids);
    return r;
}
API HANDLE FindWindowA(const char *cls, const char *title)
{
    Window r;
    if (!title) return 0;
    XLOCK(0);
    r = find_name(DefaultRootWindow(xd), title);
    r = r ? client_of(r) : 0;
    XUNLOCK();
    return r;
}
API HANDLE FindWindowW(const WCHAR *cls, const WCHAR *title)
{
    char s[256];
    if (!title) return 0;
    w2a(title, s, sizeof s);
    return FindWindowA(NULL, s);
}

API HANDLE GetForegroundWindow(void)
{
    Window f = 0;
    int rv;
    XLOCK(0);
    XGetInputFocus(xd, &f, &rv);
    f = f > PointerRoot ? client_of(top_of(f)) : 0;
    XUNLOCK();
    return f;
}

/* every window here is the program's own: its process, whose main thread has the process id */
API DWORD GetWindowThreadProcessId(HANDLE hwnd, DWORD *pid)
{
    XWindowAttributes a;
    int e;
    XLOCK(0);
    e = hwnd && XGetWindowAttributes(xd, (uint32_t)hwnd, &a);
    XUNLOCK();
    if (pid) *pid = e ? getpid() : 0;
    return e ? getpid() : 0;
}

API BOOL AttachThreadInput(DWORD a, DWORD b, BOOL attach) { return ok(); }
API BOOL ReleaseCapture(void) { return ok(); }
API BOOL ExitWindowsEx(unsigned flags, DWORD reason) { return ok(); } /* never logs out here */
API BOOL LockWorkStation(void) { return ok(); }

static BOOL raise_win(HANDLE hwnd, int show)
{
    if (!(uint32_t)hwnd) return fail(1400);
    XLOCK(0);
    if (show) XMapRaised(xd, top_of((uint32_t)hwnd));
    else XUnmapWindow(xd, top_of((uint32_t)hwnd));
    XFlush(xd);
    XUNLOCK();
    return ok();
}
API BOOL BringWindowToTop(HANDLE hwnd) { return raise_win(hwnd, 1); }
API BOOL ShowWindowAsync(HANDLE hwnd, int cmd) { return raise_win(hwnd, cmd != 0); } /* SW_HIDE 0 */

/* MOUSEEVENTF_*: MOVE 1, LEFT 2/4, RIGHT 8/0x10, MIDDLE 0x20/0x40, WHEEL 0x800, HWHEEL 0x1000, ABSOLUTE 0x8000 */
API void mouse_event(DWORD f, DWORD dx, DWORD dy, DWORD data, uintptr_t extra)
{
    static const struct { DWORD flag; int button, down; } bt[] = {{2, 1, 1}, {4, 1, 0}, {8, 3, 1}, {0x10, 3, 0}, {0x20, 2, 1}, {0x40, 2, 0}};
    int i, n, b;
    XLOCK();
    if ((f & 0x8001) == 0x8001)
        XTestFakeMotionEvent(xd, -1, (int)((long)dx * DisplayWidth(xd, 0) / 65536), (int)((long)dy * DisplayHeight(xd, 0) / 65536), 0);
    else if (f & 1)
        XTestFakeRelativeMotionEvent(xd, (int)dx, (int)dy, 0);
    for (i = 0; i < 6; i++)
        if (f & bt[i].flag) XTestFakeButtonEvent(xd, bt[i].button, bt[i].down, 0);
    if (f & 0x1800) { /* one click of button 4/5 (wheel) or 6/7 (tilt) per notch of 120 */
        n = (int)data / 120;
        b = (f & 0x800) ? (n > 0 ? 4 : 5) : (n > 0 ? 7 : 6);
        for (n = abs(n); n-- > 0;) { XTestFakeButtonEvent(xd, b, 1, 0); XTestFakeButtonEvent(xd, b, 0, 0); }
    }
    XSync(xd, False);
    XUNLOCK();
}

/* ---------------- device notifications ---------------- */
struct reg { int used, all, wide; Window hwnd; GUID g; };
static struct reg regs[32];
static char *lowbuf; /* DEV_BROADCAST_DEVICEINTERFACE for lParam: below 2 GB (lParam is 32 bits on the X wire) */
static int lowi;

static HANDLE reg_notify(HANDLE hwnd, const DWORD *filter, DWORD flags, int wide)
{
    int i;
    pthread_mutex_lock(&mu);
    for (i = 0; i < 32 && regs[i].used; i++) ;
    if (i < 32) {
        regs[i] = (struct reg){1, (flags & 4) != 0, wide, (uint32_t)hwnd, hid_guid}; /* 4: ALL_INTERFACE_CLASSES */
        if (filter && filter[1] == 5) memcpy(&regs[i].g, filter + 3, sizeof(GUID)); /* DBT_DEVTYP_DEVICEINTERFACE */
    }
    pthread_mutex_unlock(&mu);
    return i < 32 ? i + 1 : fail(8);
}
API HANDLE RegisterDeviceNotificationA(HANDLE hwnd, const DWORD *filter, DWORD flags) { return reg_notify(hwnd, filter, flags, 0); }
API HANDLE RegisterDeviceNotificationW(HANDLE hwnd, const DWORD *filter, DWORD flags) { return reg_notify(hwnd, filter, flags, 1); }
API BOOL UnregisterDeviceNotification(HANDLE h)
{
    if (h < 1 || h > 32 || !regs[h - 1].used) return fail(6);
    regs[h - 1].used = 0;
    return ok();
}

/* DBT_DEVICEARRIVAL 0x8000 / DBT_DEVICEREMOVECOMPLETE 0x8004 for the current device to the windows
 * registered for its interface class (call with mu held) */
static void notify(int ev)
{
    char path[256];
    DWORD *b;
    int i, j, len;
    if (!lowbuf && (lowbuf = mmap(NULL, 64 * 512, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0)) == MAP_FAILED)
        lowbuf = NULL;
    devpath(path);
    len = strlen(path) + 1;
    pthread_mutex_lock(&xmu);
    if (xopen() && lowbuf)
        for (i = 0; i < 32; i++) {
            if (!regs[i].used || (!regs[i].all && memcmp(&regs[i].g, &hid_guid, sizeof(GUID)))) continue;
            b = (DWORD *)(lowbuf + 512 * (lowi++ % 64)); /* stays valid for the next 63 events */
            b[0] = 28 + len * (regs[i].wide ? 2 : 1);
            b[1] = 5;
            b[2] = 0;
            memcpy(b + 3, &hid_guid, sizeof(GUID));
            for (j = 0; j < len; j++)
                if (regs[i].wide) ((WCHAR *)(b + 7))[j] = (unsigned char)path[j];
                else ((char *)(b + 7))[j] = path[j];
            post(regs[i].hwnd, 0x219, ev, (long)(intptr_t)b);
        }
    pthread_mutex_unlock(&xmu);
}

/* the device leaves (if present), the mode is set, and it comes (back) if p */
static void set_state(int p, int b)
{
    pthread_mutex_lock(&mu);
    if (plugged) {
        dev_log("EVT unplug", NULL, 0);
        plugged = 0;
        gen++; /* open handles fail from now on, also after a plug */
        pthread_cond_broadcast(&cv);
        notify(0x8004);
    }
    boot = b;
    if (p) {
        plugged = 1;
        dev_log("EVT plug", NULL, 0);
        notify(0x8000);
    }
    pthread_mutex_unlock(&mu);
}
void dev_enter_bootloader(void) { set_state(1, 1); }
void dev_leave_bootloader(void) { set_state(1, 0); }

/* ---------------- control file ---------------- */
static long ctl_pos;
static void ctl_poll(const char *name)
{
    char line[256];
    FILE *f = fopen(name, "r");
    if (!f) return;
    fseek(f, 0, SEEK_END);
    if (ftell(f) < ctl_pos) ctl_pos = 0; /* rewritten: start again */
    fseek(f, ctl_pos, SEEK_SET);
    while (fgets(line, sizeof line, f) && strchr(line, '\n')) {
        ctl_pos = ftell(f);
        line[strcspn(line, "\r\n")] = 0;
        if (!strcmp(line, "unplug")) set_state(0, boot);
        else if (!strcmp(line, "plug")) set_state(1, boot);
        else if (*line && kbd_control) {
            pthread_mutex_lock(&mu);
            kbd_control(line);
            pthread_mutex_unlock(&mu);
        }
    }
    fclose(f);
}
static void *ctl_thread(void *name)
{
    for (;;) {
        usleep(200000);
        ctl_poll(name);
    }
    return NULL;
}

__attribute__((constructor)) static void winapi_init(void)
{
    pthread_mutexattr_t a;
    pthread_t t;
    const char *s;
    pthread_mutexattr_init(&a);
    pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&mu, &a);
    XInitThreads();
    if ((s = getenv("WINAPI_LOG")) && *s) logfile = fopen(s, "a");
    kbd_init();
    if ((s = getenv("WINAPI_CTL")) && *s) {
        ctl_poll(s);
        pthread_create(&t, NULL, ctl_thread, (void *)s);
        pthread_detach(t);
    }
}

/* ---------------- low-level hooks ---------------- */
typedef int (*HOOKPROC)(int code, intptr_t wp, intptr_t lp);
typedef struct { DWORD vk, scan, flags, time; uintptr_t extra; } KBDLLHOOKSTRUCT;
typedef struct { POINT pt; DWORD data, flags, time; uintptr_t extra; } MSLLHOOKSTRUCT;
static struct { int type; HOOKPROC fn; } hooks[16];
static pthread_mutex_t hmu = PTHREAD_MUTEX_INITIALIZER;
static Display *rc; /* XRecord control connection, also used for keysyms */
static int alt_down;

#define E 0x100 /* extended key */
static const unsigned vkmap[][2] = {
    {XK_Return, 0x0D}, {XK_Escape, 0x1B}, {XK_BackSpace, 0x08}, {XK_Tab, 0x09}, {XK_ISO_Left_Tab, 0x09}, {XK_space, 0x20},
    {XK_Shift_L, 0xA0}, {XK_Shift_R, 0xA1}, {XK_Control_L, 0xA2}, {XK_Control_R, 0xA3 | E}, {XK_Alt_L, 0xA4},
    {XK_Alt_R, 0xA5 | E}, {XK_ISO_Level3_Shift, 0xA5 | E}, {XK_Super_L, 0x5B | E}, {XK_Super_R, 0x5C | E},
    {XK_Menu, 0x5D | E}, {XK_Caps_Lock, 0x14}, {XK_Num_Lock, 0x90 | E}, {XK_Scroll_Lock, 0x91}, {XK_Print, 0x2C | E},
    {XK_Pause, 0x13}, {XK_Insert, 0x2D | E}, {XK_Delete, 0x2E | E}, {XK_Home, 0x24 | E}, {XK_End, 0x23 | E},
    {XK_Prior, 0x21 | E}, {XK_Next, 0x22 | E}, {XK_Left, 0x25 | E}, {XK_Up, 0x26 | E}, {XK_Right, 0x27 | E},
    {XK_Down, 0x28 | E}, {XK_KP_Home, 0x24}, {XK_KP_Left, 0x25}, {XK_KP_Up, 0x26}, {XK_KP_Right, 0x27},
    {XK_KP_Down, 0x28}, {XK_KP_Prior, 0x21}, {XK_KP_Next, 0x22}, {XK_KP_End, 0x23}, {XK_KP_Begin, 0x0C},
    {XK_KP_Insert, 0x2D}, {XK_KP_Delete, 0x2E}, {XK_KP_Multiply, 0x6A}, {XK_KP_Add, 0x6B}, {XK_KP_Subtract, 0x6D},
    {XK_KP_Decimal, 0x6E}, {XK_KP_Divide, 0x6F | E}, {XK_KP_Enter, 0x0D | E}, {XK_semicolon, 0xBA}, {XK_equal, 0xBB},
    {XK_comma, 0xBC}, {XK_minus, 0xBD}, {XK_period, 0xBE}, {XK_slash, 0xBF}, {XK_grave, 0xC0},
    {XK_bracketleft, 0xDB}, {XK_backslash, 0xDC}, {XK_bracketright, 0xDD}, {XK_apostrophe, 0xDE}, {XK_less, 0xE2},
    {XF86XK_AudioMute, 0xAD | E}, {XF86XK_AudioLowerVolume, 0xAE | E}, {XF86XK_AudioRaiseVolume, 0xAF | E},
    {XF86XK_AudioNext, 0xB0 | E}, {XF86XK_AudioPrev, 0xB1 | E}, {XF86XK_AudioStop, 0xB2 | E}, {XF86XK_AudioPlay, 0xB3 | E},
    {XF86XK_Mail, 0xB4 | E}, {XF86XK_HomePage, 0xAC | E}, {XF86XK_Calculator, 0xB7 | E}, {XF86XK_MyComputer, 0xB6 | E},
    {XF86XK_Search, 0xAA | E}, {XF86XK_Back, 0xA6 | E}, {XF86XK_Forward, 0xA7 | E}, {XF86XK_Refresh, 0xA8 | E},
    {XF86XK_Favorites, 0xAB | E}};
/* set-1 scan codes of the extended keys, by evdev code - 96 (codes below 89 are the scan code itself) */
static const unsigned char ext_scan[32] = {0x1C, 0x1D, 0x35, 0x37, 0x38, 0, 0x47, 0x48, 0x49, 0x4B, 0x4D, 0x4F, 0x50, 0x51, 0x52, 0x53,
                                           0, 0, 0, 0, 0, 0, 0, 0x45, 0, 0, 0, 0, 0, 0x5B, 0x5C, 0x5D};

static unsigned vk_of(KeySym k)
{
    unsigned i;
    if (k >= XK_a && k <= XK_z) return k - XK_a + 'A';
    if ((k >= XK_A && k <= XK_Z) || (k >= XK_0 && k <= XK_9)) return k;
    if (k >= XK_F1 && k <= XK_F24) return 0x70 + k - XK_F1;
    if (k >= XK_KP_0 && k <= XK_KP_9) return 0x60 + k - XK_KP_0;
    for (i = 0; i < sizeof vkmap / sizeof vkmap[0]; i++)
        if (vkmap[i][0] == k) return vkmap[i][1];
    return 0;
}

/* called unlocked: a hook procedure may wait for the UI thread while that one unhooks */
static void call_hooks(int type, intptr_t msg, void *st)
{
    HOOKPROC fn[16];
    int i, n = 0;
    pthread_mutex_lock(&hmu);
    for (i = 15; i >= 0; i--) /* the last one set first */
        if (hooks[i].fn && hooks[i].type == type) fn[n++] = hooks[i].fn;
    pthread_mutex_unlock(&hmu);
    for (i = 0; i < n && !shutting_down(); i++) fn[i](0, msg, (intptr_t)st); /* HC_ACTION */
}

static void on_record(XPointer p, XRecordInterceptData *d)
{
    xEvent *e = (xEvent *)d->data;
    int type, kc, up;
    unsigned vk;
    KeySym k;
    if (d->category == XRecordFromServer) {
        type = e->u.u.type & 0x7F;
        kc = e->u.u.detail;
        up = type == KeyRelease || type == ButtonRelease;
        if (type == KeyPress || type == KeyRelease) {
            KBDLLHOOKSTRUCT s = {0};
            k = XkbKeycodeToKeysym(rc, kc, 0, 0);
            if (k >= XK_KP_Home && k <= XK_KP_Delete && (e->u.keyButtonPointer.state & Mod2Mask)) /* NumLock on */
                k = XkbKeycodeToKeysym(rc, kc, 0, 1);
            vk = vk_of(k);
            s.vk = vk & 0xFF;
            s.scan = kc - 8 < 89 ? kc - 8 : kc - 8 >= 96 && kc - 8 < 128 ? ext_scan[kc - 8 - 96] : 0;
            if (s.vk == 0xA4 || s.vk == 0xA5) alt_down = !up;
            s.flags = (vk & E ? 1 : 0) | (alt_down ? 0x20 : 0) | (up ? 0x80 : 0); /* EXTENDED, ALTDOWN, UP */
            s.time = e->u.keyButtonPointer.time;
            /* WM_KEYDOWN/UP 0x100/0x101, WM_SYSKEYDOWN/UP 0x104/0x105 with Alt or F10 */
            if (s.vk) call_hooks(13, (alt_down || s.vk == 0xA4 || s.vk == 0xA5 || s.vk == 0x79 ? 0x104 : 0x100) + up, &s);
        } else if (type >= ButtonPress && type <= MotionNotify) {
            MSLLHOOKSTRUCT s = {{e->u.keyButtonPointer.rootX, e->u.keyButtonPointer.rootY}, 0, 0, e->u.keyButtonPointer.time, 0};
            int msg = 0;
            if (type == MotionNotify) msg = 0x200;
            else if (kc == 1) msg = 0x201 + up;            /* WM_LBUTTONDOWN/UP */
            else if (kc == 3) msg = 0x204 + up;            /* WM_RBUTTONDOWN/UP */
            else if (kc == 2) msg = 0x207 + up;            /* WM_MBUTTONDOWN/UP */
            else if (kc >= 4 && kc <= 7 && !up) {          /* WM_MOUSEWHEEL / WM_MOUSEHWHEEL, delta in the high word */
                msg = kc < 6 ? 0x20A : 0x20E;
                s.data = (DWORD)((kc == 4 || kc == 7) ? 120 : -120) << 16;
            } else if (kc == 8 || kc == 9) {               /* WM_XBUTTONDOWN/UP, XBUTTON1/2 */
                msg = 0x20B + up;
                s.data = (DWORD)(kc - 7) << 16;
            }
            if (msg) call_hooks(14, msg, &s);
        }
    }
    XRecordFreeData(d);
}

static XRecordContext ctx;
static void *record_thread(void *data)
{
    XRecordEnableContext(data, ctx, on_record, NULL); /* blocks, calling on_record */
    return NULL;
}
/* the record thread runs managed code (the hooks), so Mono waits for it at exit: end it then */
static void *record_stop(void *arg)
{
    while (!shutting_down()) usleep(200000);
    XRecordDisableContext(rc, ctx);
    XFlush(rc);
    return NULL;
}
static void record_start(void)
{
    XRecordClientSpec all = XRecordAllClients;
    XRecordRange *r = XRecordAllocRange();
    Display *data = XOpenDisplay(NULL);
    pthread_t t;
    if (!(rc = XOpenDisplay(NULL)) || !data || !r) return;
    r->device_events.first = KeyPress;
    r->device_events.last = MotionNotify;
    ctx = XRecordCreateContext(rc, 0, &all, 1, &r, 1);
    XSync(rc, False);
    pthread_create(&t, NULL, record_thread, data);
    pthread_detach(t);
    pthread_create(&t, NULL, record_stop, NULL);
    pthread_detach(t);
}

static HANDLE set_hook(int type, HOOKPROC fn, HANDLE mod, DWORD tid)
{
    static int started;
    int i;
    if ((type != 13 && type != 14) || !fn) return fail(87); /* WH_KEYBOARD_LL, WH_MOUSE_LL only */
    pthread_mutex_lock(&hmu);
    for (i = 0; i < 16 && hooks[i].fn; i++) ;
    if (i < 16) { hooks[i].type = type; hooks[i].fn = fn; }
    if (!started++) record_start();
    pthread_mutex_unlock(&hmu);
    return i < 16 ? i + 1 : fail(8);
}
API HANDLE SetWindowsHookExA(int type, HOOKPROC fn, HANDLE mod, DWORD tid) { return set_hook(type, fn, mod, tid); }
API HANDLE SetWindowsHookExW(int, HOOKPROC, HANDLE, DWORD) ALIAS(SetWindowsHookExA);
API HANDLE SetWindowsHookEx(int, HOOKPROC, HANDLE, DWORD) ALIAS(SetWindowsHookExA);

API BOOL UnhookWindowsHookEx(HANDLE h)
{
    int r = h >= 1 && h <= 16;
    pthread_mutex_lock(&hmu);
    if (r && (r = hooks[h - 1].fn != NULL)) hooks[h - 1].fn = NULL;
    pthread_mutex_unlock(&hmu);
    return r ? ok() : fail(1404); /* ERROR_INVALID_HOOK_HANDLE */
}
/* every hook gets each event already (see call_hooks): nothing further down the chain */
API intptr_t CallNextHookEx(HANDLE h, int code, intptr_t wp, intptr_t lp) { return 0; }
