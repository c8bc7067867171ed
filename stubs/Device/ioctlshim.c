/* Stand-in support for the device stand-in (device.py), not part of the program: an LD_PRELOAD
 * shim for Mono's serial port. Mono sets and reads the DTR/RTS modem lines with TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC, which a pseudo-terminal refuses with ENOTTY, so
 * SerialPort.Open fails there. This shim answers those four requests itself when the terminal
 * refuses them, keeping the lines in one word per process; every other call goes through.
 * Build: gcc -shared -fPIC -o ioctlshim.so ioctlshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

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
    if (rc != -1 || errno != ENOTTY)
        return rc;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; return 0;
    case TIOCMSET: lines = *(int *)arg; return 0;
    case TIOCMBIS: lines |= *(int *)arg; return 0;
    case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    }
    return rc;
}
