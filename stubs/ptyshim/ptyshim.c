/* Stand-in for the modem lines of a serial device: an LD_PRELOAD shim that lets Mono's SerialPort
 * open a pty (socat pty pair). A pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail
 * with ENOTTY and SerialPort.Open() throws "Inappropriate ioctl for device". On a terminal that
 * refuses them, this shim keeps the lines per descriptor (DTR, RTS, CTS, DSR and CD start on);
 * every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[4096];
static int known[4096];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real(fd, request, arg);
    if (rc == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 4096 || !isatty(fd) ||
        (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
        return rc;

    if (!known[fd]) {
        lines[fd] = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        known[fd] = 1;
    }
    int *bits = (int *)arg;
    if (request == TIOCMGET) *bits = lines[fd];
    else if (request == TIOCMSET) lines[fd] = *bits;
    else if (request == TIOCMBIS) lines[fd] |= *bits;
    else lines[fd] &= ~*bits;
    errno = 0;
    return 0;
}
