/* Stand-in help for the stand on a pseudo-terminal, loaded with LD_PRELOAD (the program stays as it
   is; a real stand on a real port needs none of this).
   - Mono's SerialPort.Open sets DTR and RTS through the modem-line ioctls, and a pty has no modem
     lines, so the kernel says ENOTTY. TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are answered with
     success where the kernel says ENOTTY (TIOCMGET reads no line set).
   - A pty has no transmit queue: what was written already sits at the far end, and flushing the
     output of a pty slave throws that away. So a command sent with Write would be lost to the
     DiscardOutBuffer of the next query; tcflush(TCOFLUSH) on a pty slave does nothing here.
   Every other call is left as it is. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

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

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    struct stat st;
    /* pty slaves have the character-device majors 136 to 143 */
    if (queue == TCOFLUSH && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        return 0;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return real_tcflush(fd, queue);
}
