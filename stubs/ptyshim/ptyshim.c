/*
 * Stand-in for the modem lines of a real serial port: an LD_PRELOAD library that lets Mono's
 * SerialPort open a pseudo-terminal. A pseudo-terminal has no modem lines, so the kernel refuses
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC there ("Inappropriate ioctl for device"); here those
 * calls succeed on a terminal and work on one set of lines kept in memory.
 * Built by stubs/ecu/run.sh and tests: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lineas;

int ioctl(int fd, unsigned long peticion, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, peticion);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, peticion, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd))
    {
        switch (peticion)
        {
        case TIOCMGET: *(int *)arg = lineas; return 0;
        case TIOCMSET: lineas = *(int *)arg; return 0;
        case TIOCMBIS: lineas |= *(int *)arg; return 0;
        case TIOCMBIC: lineas &= ~*(int *)arg; return 0;
        }
    }
    return r;
}
