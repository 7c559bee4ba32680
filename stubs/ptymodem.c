/*
 * Stand-in for a serial adapter's modem lines (RTS, DTR, ...), preloaded into mono with
 * LD_PRELOAD. A pseudo-terminal has no modem lines and refuses TIOCMGET/TIOCMSET with ENOTTY,
 * so Mono's SerialPort.Open fails on it. Where the real ioctl fails that way, this answers
 * from a stored value instead; everything else goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *argument;
	int result;

	va_start(args, request);
	argument = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *)) dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, argument);
	if (result == -1 && errno == ENOTTY) {
		int *lines = (int *) argument;
		switch (request) {
		case TIOCMGET: *lines = modem_lines; return 0;
		case TIOCMSET: modem_lines = *lines; return 0;
		case TIOCMBIS: modem_lines |= *lines; return 0;
		case TIOCMBIC: modem_lines &= ~*lines; return 0;
		}
	}
	return result;
}
