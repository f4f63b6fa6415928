/* Stand-in for a UART's modem lines (DTR, RTS, ...) on a pseudo-terminal, loaded with LD_PRELOAD.
   A pseudo-terminal has none: TIOCMGET and its kin fail with ENOTTY, and Mono's SerialPort.Open,
   which sets DTR and RTS, throws. Here those calls are answered on a terminal as a UART would,
   keeping the lines per file descriptor; every other call passes through.
   Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*next)(int, unsigned long, ...);
	va_list args;
	va_start(args, request);
	int *bits = va_arg(args, int *);
	va_end(args);
	if (!next)
		next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int result = next(fd, request, bits);
	if (result != -1 || errno != ENOTTY || fd < 0 || fd >= 1024 || !isatty(fd))
		return result;
	switch (request) {
	case TIOCMGET: *bits = lines[fd]; return 0;
	case TIOCMSET: lines[fd] = *bits; return 0;
	case TIOCMBIS: lines[fd] |= *bits; return 0;
	case TIOCMBIC: lines[fd] &= ~*bits; return 0;
	}
	errno = ENOTTY;
	return result;
}
