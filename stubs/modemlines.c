/*
 * LD_PRELOAD stand-in for the modem-control lines of a com0com virtual port. The setupc stand-in
 * links each port to /dev/ptmx, a pty that has no such lines; this answers the four modem-control
 * ioctls that SerialPort sends for a pty, keeping the lines per descriptor, and passes every
 * other request on.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int *bits;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == 0 || fd < 0 || fd >= 1024 || !isatty(fd))
        return rc;
    bits = arg;
    switch (request)
    {
    case TIOCMGET:
        *bits = lines[fd];
        return 0;
    case TIOCMSET:
        lines[fd] = *bits;
        return 0;
    case TIOCMBIS:
        lines[fd] |= *bits;
        return 0;
    case TIOCMBIC:
        lines[fd] &= ~*bits;
        return 0;
    }
    return rc;
}
