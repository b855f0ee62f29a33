/*
 * Stand-in for the FTDI driver (FTD2XX) on this machine; not the real driver.
 * It reports one device for each COM<n> link in the working directory, in the order of n, and
 * answers the FT_ calls that dmx makes. Preloaded, it also answers the four serial ioctls that a
 * pseudo-terminal lacks (TIOCGSERIAL, TIOCSSERIAL, TIOCMGET, TIOCMSET), so Mono's SerialPort can
 * open such a link at 256000 baud. Build: gcc -shared -fPIC -o libFTD2XX.so libFTD2XX.c -ldl
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define MAX_PORTS 64

static int port_numbers(uint32_t *numbers)
{
    int count = 0;
    DIR *dir = opendir(".");
    struct dirent *entry;
    if (dir == NULL)
        return 0;
    while ((entry = readdir(dir)) != NULL && count < MAX_PORTS) {
        char *end;
        long n;
        if (strncmp(entry->d_name, "COM", 3) != 0 || entry->d_name[3] == '\0')
            continue;
        n = strtol(entry->d_name + 3, &end, 10);
        if (*end == '\0' && n > 0)
            numbers[count++] = (uint32_t)n;
    }
    closedir(dir);
    for (int i = 1; i < count; i++)
        for (int j = i; j > 0 && numbers[j - 1] > numbers[j]; j--) {
            uint32_t t = numbers[j];
            numbers[j] = numbers[j - 1];
            numbers[j - 1] = t;
        }
    return count;
}

int FT_ListDevices(uint32_t *count, void *unused, uint32_t flags)
{
    uint32_t numbers[MAX_PORTS];
    (void)unused;
    (void)flags;
    *count = (uint32_t)port_numbers(numbers);
    return FT_OK;
}

/* The handle is the device index plus one. */
int FT_Open(int index, uint32_t *handle)
{
    uint32_t numbers[MAX_PORTS];
    if (index < 0 || index >= port_numbers(numbers))
        return FT_DEVICE_NOT_FOUND;
    *handle = (uint32_t)index + 1;
    return FT_OK;
}

int FT_GetComPortNumber(uint32_t handle, uint32_t *number)
{
    uint32_t numbers[MAX_PORTS];
    if (handle == 0 || handle > (uint32_t)port_numbers(numbers))
        return FT_INVALID_HANDLE;
    *number = numbers[handle - 1];
    return FT_OK;
}

int FT_Close(uint32_t handle)
{
    return handle == 0 ? FT_INVALID_HANDLE : FT_OK;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCGSERIAL:
            memset(arg, 0, sizeof(struct serial_struct));
            ((struct serial_struct *)arg)->baud_base = 256000;
            return 0;
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS;
            return 0;
        case TIOCSSERIAL:
        case TIOCMSET:
            return 0;
        }
    }
    return result;
}
