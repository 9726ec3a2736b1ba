/*
 * Stand-in for the modem lines of a real serial port, for running LorvoTo on Linux with a
 * pseudo-terminal (socat pty pair) in place of the UPS's USB serial port.
 *
 * Mono's SerialPort.Open sets DTR and RTS through ioctl(TIOCMGET/TIOCMSET); a pty has no modem
 * lines, the kernel answers ENOTTY and Open fails with "Inappropriate ioctl for device".
 * Loaded with LD_PRELOAD, this library passes every ioctl to the C library and, only when the
 * kernel refuses one of TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC with ENOTTY on a terminal,
 * keeps the line bits itself, per file descriptor, and reports success.
 *
 * A real port starts empty at each open; the pty does not, because socat keeps it open: a reply
 * that arrived after the program closed the port would still be read after the next open and
 * shift every later frame. Mono's SerialPort.Open reads the lines (TIOCMGET) before it sets DTR and
 * RTS, before any transfer, and the program asks for them nowhere else, so that is where such old
 * input is dropped (tcflush TCIFLUSH).
 *
 * A port whose device went away (USB cable pulled; here: socat, the far end, ended) fails on
 * Windows at the next read. A hung-up pty instead reads as end of file for ever (read returns 0),
 * and Mono's SerialPort.Read passes that 0 on, so a reader that waits for its bytes spins. The
 * library turns such a 0 into the failure (-1, EIO) on the descriptors whose modem lines it keeps
 * (those Mono's SerialPort opened, until they are closed); Mono's SerialPort polls before it reads,
 * so such a port reads 0 only when it has hung up.
 *
 * Build: gcc -shared -fPIC -O2 -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FD 1024

static int lines[MAX_FD];
static char serial[MAX_FD];

ssize_t read(int fd, void *buf, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    ssize_t rc;

    if (!real_read)
        real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");

    rc = real_read(fd, buf, count);
    if (rc == 0 && count > 0 && fd >= 0 && fd < MAX_FD && serial[fd])
    {
        errno = EIO;
        return -1;
    }
    return rc;
}

int close(int fd)
{
    static int (*real_close)(int);

    if (!real_close)
        real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");

    if (fd >= 0 && fd < MAX_FD)
        serial[fd] = 0;
    return real_close(fd);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);

    if (rc == -1 && errno == ENOTTY && fd >= 0 && fd < MAX_FD && isatty(fd))
    {
        switch (request)
        {
        case TIOCMGET:
            serial[fd] = 1;
            *(int *)arg = lines[fd];
            tcflush(fd, TCIFLUSH);
            return 0;
        case TIOCMSET:
            lines[fd] = *(int *)arg;
            return 0;
        case TIOCMBIS:
            lines[fd] |= *(int *)arg;
            return 0;
        case TIOCMBIC:
            lines[fd] &= ~*(int *)arg;
            return 0;
        }
        errno = ENOTTY;
    }

    return rc;
}
