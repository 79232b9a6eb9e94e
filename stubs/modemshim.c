/*
 * Stand-in for the modem lines of a real serial adapter, loaded with LD_PRELOAD. The radio module
 * stand-in sits on a pseudo-terminal, which refuses the modem-line ioctls that Mono's
 * SerialPort.Open makes to set DTR and RTS. Where the fd refuses TIOCMGET, TIOCMSET, TIOCMBIS or
 * TIOCMBIC with ENOTTY, they succeed here (TIOCMGET reports DTR, RTS, CTS, DSR and CD on); every
 * other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
            return 0;
    }
    return ret;
}
