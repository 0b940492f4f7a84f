/* Stand-in for the accelerometer on the serial port: a pseudo-terminal linked at the path given
 * first (e.g. COM1), answering Form1's commands from a samples file given second, one "X Y Z" line
 * a sample (0 to 4095). It fills its buffer at 100 samples a second, as the device does.
 * Usage: device LINK SAMPLES */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <fcntl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define MAXSAMPLES 100000
static int samples[MAXSAMPLES][3], count;

static long now_ms(void) {
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000L + t.tv_nsec / 1000000;
}

/* One field: 3 characters, high nibble first, each the nibble plus '0'. */
static char *field(char *out, int value) {
    for (int shift = 8; shift >= 0; shift -= 4)
        *out++ = (char)('0' + ((value >> shift) & 15));
    return out;
}

static char *sample(char *out, const int *xyz, int counter) {
    for (int i = 0; i < 3; i++)
        out = field(out, xyz[i]);
    return field(out, counter % 4096);
}

int main(int argc, char **argv) {
    char line[256], command[64], reply[128], *out;
    int master, slave, used = 0, next = 0, handed = 0;
    long last = now_ms();                            /* last hand-out or buffer clear */
    struct termios t;
    FILE *file;

    if (argc != 3 || !(file = fopen(argv[2], "r"))) {
        fprintf(stderr, "usage: device LINK SAMPLES\n");
        return 2;
    }
    while (count < MAXSAMPLES && fgets(line, sizeof line, file))
        if (sscanf(line, "%d %d %d", &samples[count][0], &samples[count][1], &samples[count][2]) == 3)
            count++;
    fclose(file);
    if (count == 0) {
        fprintf(stderr, "device: no samples in %s\n", argv[2]);
        return 2;
    }

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0
        || (slave = open(ptsname(master), O_RDWR | O_NOCTTY)) < 0) {   /* kept open: no hang-up */
        perror("device");
        return 1;
    }
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(argv[1]);
    if (symlink(ptsname(master), argv[1]) != 0) {
        perror(argv[1]);
        return 1;
    }
    printf("%s -> %s, %d samples\n", argv[1], ptsname(master), count);
    fflush(stdout);

    for (;;) {
        char c;
        if (read(master, &c, 1) != 1)
            return 1;
        if (c != '\r') {
            if (used < (int)sizeof command - 1)
                command[used++] = c;
            continue;
        }
        command[used] = 0;
        used = 0;
        out = reply;
        if (strcmp(command, "#SC01") == 0) {                    /* ready check */
            out += sprintf(out, "$sc\r\n");
        } else if (strcmp(command, "#TD1AA13") == 0) {          /* level setting */
            *out++ = '@';
            out = sample(out, samples[0], 0);
            out += sprintf(out, "\r\n");
        } else if (strcmp(command, "#TD1AA11") == 0) {          /* next 9 samples */
            long due = last + 90;                               /* 9 samples at 100 a second */
            if (now_ms() < due)
                usleep((useconds_t)(due - now_ms()) * 1000);
            last = now_ms();
            *out++ = '@';
            for (int i = 0; i < 9; i++, handed++, next = (next + 1) % count)
                out = sample(out, samples[next], handed);
            *out++ = '\r';
        } else if (strcmp(command, "#TD1AA10") == 0) {          /* buffer clear: no reply */
            next = handed = 0;
            last = now_ms();
        }
        if (out > reply && write(master, reply, out - reply) < 0)
            return 1;
    }
}
