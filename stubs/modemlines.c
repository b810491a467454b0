/* Stand-in help for the stand on a pseudo-terminal, loaded with LD_PRELOAD (the program stays as it
   is; a real stand on a real port needs none of this).
   - Mono's SerialPort.Open sets DTR and RTS through the modem-line ioctls, and a pty has no modem
     lines, so the kernel says ENOTTY. TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are answered with
     success where the kernel says ENOTTY (TIOCMGET reads no line set).
   Every other call is left as it is. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
