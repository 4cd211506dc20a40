/* Stand-in for coredll.dll, the Windows CE core library: the four calls the client makes
 * (SendMessage, GetDiskFreeSpaceEx, GlobalMemoryStatus, AlphaBlend), built as libcoredll.so.
 *
 * SendMessage: there are no native windows here. The window a message may be sent to is a
 * Microsoft.WindowsCE.Forms.MessageWindow (stand-in in stubs/WindowsCE.Forms); it registers one
 * dispatch function with coredll_SetWindowTarget, and SendMessage hands every message to it. That
 * function finds the window by its Hwnd and runs its WndProc on the thread that created it (the UI
 * thread), waiting until WndProc returns, so pointers in lParam (a COPYDATASTRUCT) stay valid for
 * the call, as with a Windows SendMessage. SendMessage may be called from any thread, by managed
 * code or by other native libraries (link with -lcoredll).
 *
 * GetDiskFreeSpaceEx and GlobalMemoryStatus report this machine's figures (statvfs, sysinfo).
 * AlphaBlend works on the device contexts Mono's Graphics.GetHdc hands out, which are libgdiplus
 * Graphics objects drawing through cairo: the source is painted over the destination with the
 * constant alpha. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <sys/resource.h>

typedef void *HWND;
typedef uintptr_t WPARAM;
typedef intptr_t LPARAM;
typedef intptr_t LRESULT;
typedef LRESULT (*WindowTarget)(HWND hWnd, int msg, WPARAM wParam, LPARAM lParam);

static volatile WindowTarget window_target;

void coredll_SetWindowTarget(WindowTarget target)
{
    window_target = target;
}

LRESULT SendMessage(HWND hWnd, int msg, WPARAM wParam, LPARAM lParam)
{
    WindowTarget target = window_target;
    return target != NULL ? target(hWnd, msg, wParam, lParam) : 0;
}

/* The device's paths use backslashes; a NULL directory is the current drive. */
int GetDiskFreeSpaceEx(const char *directoryName, uint64_t *freeBytesAvailable,
                       uint64_t *totalBytes, uint64_t *totalFreeBytes)
{
    char path[4096];
    struct statvfs st;
    size_t i;

    snprintf(path, sizeof path, "%s", directoryName != NULL && directoryName[0] ? directoryName : ".");
    for (i = 0; path[i]; i++)
        if (path[i] == '\\')
            path[i] = '/';
    if (statvfs(path, &st) != 0)
        return 0;
    if (freeBytesAvailable != NULL)
        *freeBytesAvailable = (uint64_t)st.f_bavail * st.f_frsize;
    if (totalBytes != NULL)
        *totalBytes = (uint64_t)st.f_blocks * st.f_frsize;
    if (totalFreeBytes != NULL)
        *totalFreeBytes = (uint64_t)st.f_bfree * st.f_frsize;
    return 1;
}

typedef struct
{
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint32_t dwTotalPhys;
    uint32_t dwAvailPhys;
    uint32_t dwTotalPageFile;
    uint32_t dwAvailPageFile;
    uint32_t dwTotalVirtual;
    uint32_t dwAvailVirtual;
} MEMORYSTATUS;

/* MEMORYSTATUS holds 32-bit byte counts: larger figures are reported as the largest count. */
static uint32_t dword_bytes(uint64_t n)
{
    return n > UINT32_MAX ? UINT32_MAX : (uint32_t)n;
}

void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    struct sysinfo si;
    struct rlimit as;
    uint64_t unit, total, avail, used_virtual = 0, total_virtual = UINT64_MAX;
    unsigned long pages;
    FILE *statm;

    memset(status, 0, sizeof *status);
    status->dwLength = sizeof *status;
    if (sysinfo(&si) != 0)
        return;
    unit = si.mem_unit;
    total = (uint64_t)si.totalram * unit;
    avail = ((uint64_t)si.freeram + si.bufferram) * unit;
    status->dwMemoryLoad = total ? (uint32_t)(100 - avail * 100 / total) : 0;
    status->dwTotalPhys = dword_bytes(total);
    status->dwAvailPhys = dword_bytes(avail);
    status->dwTotalPageFile = dword_bytes(total + (uint64_t)si.totalswap * unit);
    status->dwAvailPageFile = dword_bytes(avail + (uint64_t)si.freeswap * unit);

    if (getrlimit(RLIMIT_AS, &as) == 0 && as.rlim_cur != RLIM_INFINITY)
        total_virtual = as.rlim_cur;
    statm = fopen("/proc/self/statm", "r");
    if (statm != NULL)
    {
        if (fscanf(statm, "%lu", &pages) == 1)
            used_virtual = (uint64_t)pages * 4096;
        fclose(statm);
    }
    status->dwTotalVirtual = dword_bytes(total_virtual);
    status->dwAvailVirtual = dword_bytes(total_virtual > used_virtual ? total_virtual - used_virtual : 0);
}

/* The cairo calls AlphaBlend makes (libcairo.so.2, which libgdiplus itself uses). */
typedef struct _cairo cairo_t;
typedef struct _cairo_surface cairo_surface_t;
extern cairo_surface_t *cairo_get_target(cairo_t *cr);
extern void cairo_surface_flush(cairo_surface_t *surface);
extern void cairo_surface_mark_dirty(cairo_surface_t *surface);
extern void cairo_save(cairo_t *cr);
extern void cairo_restore(cairo_t *cr);
extern void cairo_identity_matrix(cairo_t *cr);
extern void cairo_reset_clip(cairo_t *cr);
extern void cairo_rectangle(cairo_t *cr, double x, double y, double width, double height);
extern void cairo_clip(cairo_t *cr);
extern void cairo_translate(cairo_t *cr, double tx, double ty);
extern void cairo_scale(cairo_t *cr, double sx, double sy);
extern void cairo_set_source_surface(cairo_t *cr, cairo_surface_t *surface, double x, double y);
extern void cairo_paint_with_alpha(cairo_t *cr, double alpha);

/* A libgdiplus Graphics begins with its back-end kind, then its cairo context. */
typedef struct
{
    int backend;
    cairo_t *ct;
} GdipGraphicsHead;

typedef struct
{
    uint8_t BlendOp;
    uint8_t BlendFlags;
    uint8_t SourceConstantAlpha;
    uint8_t AlphaFormat;
} BLENDFUNCTION;

int AlphaBlend(void *hdcDest, int xDest, int yDest, int cxDest, int cyDest,
               void *hdcSrc, int xSrc, int ySrc, int cxSrc, int cySrc, BLENDFUNCTION blend)
{
    cairo_t *dest, *src;
    cairo_surface_t *source;

    if (hdcDest == NULL || hdcSrc == NULL || cxDest <= 0 || cyDest <= 0 || cxSrc <= 0 || cySrc <= 0)
        return 0;
    dest = ((GdipGraphicsHead *)hdcDest)->ct;
    src = ((GdipGraphicsHead *)hdcSrc)->ct;
    if (dest == NULL || src == NULL)
        return 0;
    source = cairo_get_target(src);
    cairo_surface_flush(source);

    cairo_save(dest);
    cairo_identity_matrix(dest);
    cairo_reset_clip(dest);
    cairo_rectangle(dest, xDest, yDest, cxDest, cyDest);
    cairo_clip(dest);
    cairo_translate(dest, xDest, yDest);
    cairo_scale(dest, (double)cxDest / cxSrc, (double)cyDest / cySrc);
    cairo_set_source_surface(dest, source, -xSrc, -ySrc);
    cairo_paint_with_alpha(dest, blend.SourceConstantAlpha / 255.0);
    cairo_restore(dest);
    cairo_surface_flush(cairo_get_target(dest));
    return 1;
}
