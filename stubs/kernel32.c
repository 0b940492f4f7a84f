/* Replacement for Windows' kernel32 serial calls, for Mono on Linux (App.config maps kernel32.dll
 * here). Only the six calls that Module1 uses, done with POSIX calls on the named terminal device.
 * A handle is the file descriptor plus one, so none is 0 and CloseHandle(0) closes nothing. */
#include <fcntl.h>
#include <poll.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef struct {
    int ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant;
    int WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

typedef struct {
    int DCBlength, BaudRate, fBitFields;
    short wReserved, XonLim, XoffLim;
    unsigned char ByteSize, Parity, StopBits;
} DCB;

#define MAXFD 1024
static COMMTIMEOUTS timeouts[MAXFD];

static int fd_of(int h) { return h > 0 && h <= MAXFD ? h - 1 : -1; }

static long now_ms(void) {
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000L + t.tv_nsec / 1000000;
}

int CreateFileA(const char *name, int access, int share, void *security, int disposition, int flags, void *templ) {
    int fd = open(name, O_RDWR | O_NOCTTY);
    if (fd < 0 || fd >= MAXFD) {
        if (fd >= 0) close(fd);
        return -1;                                  /* INVALID_HANDLE_VALUE */
    }
    return fd + 1;
}

int CloseHandle(int h) {
    return fd_of(h) >= 0 && close(fd_of(h)) == 0;
}

int SetCommState(int h, const DCB *dcb) {
    static const struct { int rate; speed_t speed; } rates[] = {
        {1200, B1200}, {2400, B2400}, {4800, B4800}, {9600, B9600}, {19200, B19200},
        {38400, B38400}, {57600, B57600}, {115200, B115200}};
    static const tcflag_t sizes[] = {CS5, CS6, CS7, CS8};
    struct termios t;
    unsigned i;
    if (fd_of(h) < 0 || tcgetattr(fd_of(h), &t) != 0 || dcb->ByteSize < 5 || dcb->ByteSize > 8)
        return 0;                                   /* no terminal: the port can't be set up */
    for (i = 0; i < sizeof rates / sizeof rates[0] && rates[i].rate != dcb->BaudRate; i++) {}
    if (i == sizeof rates / sizeof rates[0])
        return 0;
    cfmakeraw(&t);
    cfsetispeed(&t, rates[i].speed);
    cfsetospeed(&t, rates[i].speed);
    t.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB);
    t.c_cflag |= sizes[dcb->ByteSize - 5] | CLOCAL | CREAD;
    if (dcb->Parity == 1 || dcb->Parity == 2)       /* ODDPARITY, EVENPARITY */
        t.c_cflag |= PARENB | (dcb->Parity == 1 ? PARODD : 0);
    if (dcb->StopBits != 0)                         /* ONE5STOPBITS, TWOSTOPBITS */
        t.c_cflag |= CSTOPB;
    return tcsetattr(fd_of(h), TCSANOW, &t) == 0;
}

int SetCommTimeouts(int h, const COMMTIMEOUTS *timeOut) {
    if (fd_of(h) < 0 || !isatty(fd_of(h)))
        return 0;                                   /* no port */
    timeouts[fd_of(h)] = *timeOut;
    return 1;
}

int WriteFile(int h, const char *buffer, int count, int *written, void *overlapped) {
    ssize_t n = fd_of(h) < 0 ? -1 : write(fd_of(h), buffer, count);
    *written = n < 0 ? 0 : (int)n;
    return n >= 0;
}

/* Ends when count bytes are read, when more than ReadIntervalTimeout ms pass between two bytes,
 * or when ReadTotalTimeoutMultiplier * count + ReadTotalTimeoutConstant ms pass (0: no limit). */
int ReadFile(int h, unsigned char *buffer, int count, int *got, void *overlapped) {
    int fd = fd_of(h), n = 0;
    COMMTIMEOUTS *t = &timeouts[fd < 0 ? 0 : fd];
    long total = (long)t->ReadTotalTimeoutMultiplier * count + t->ReadTotalTimeoutConstant;
    long end = now_ms() + total;
    *got = 0;
    if (fd < 0)
        return 0;
    while (n < count) {
        struct pollfd p = {fd, POLLIN, 0};
        long wait = total > 0 ? end - now_ms() : -1;
        ssize_t k;
        if (total > 0 && wait <= 0)
            break;
        if (n > 0 && t->ReadIntervalTimeout > 0 && (wait < 0 || wait > t->ReadIntervalTimeout))
            wait = t->ReadIntervalTimeout;
        k = poll(&p, 1, (int)wait);
        if (k < 0)
            return 0;
        if (k == 0)
            break;
        k = read(fd, buffer + n, count - n);
        if (k < 0)
            return 0;
        if (k == 0)
            break;
        n += (int)k;
    }
    *got = n;
    return 1;
}
