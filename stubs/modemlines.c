/*
 * Stand-in for a USB serial adapter's modem-control lines (RTS/DTR), preloaded into mono.
 * A pseudo-terminal refuses TIOCMGET/TIOCMSET with ENOTTY, which makes Mono's SerialPort.Open
 * fail; where the real ioctl fails so, this keeps the line state itself and reports success.
 * Every other call passes through untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && arg) {
        if (request == TIOCMGET) {
            *(int *)arg = modem_lines;
            return 0;
        }
        if (request == TIOCMSET) {
            modem_lines = *(int *)arg;
            return 0;
        }
    }
    return result;
}
