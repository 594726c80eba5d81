/*
 * Stand-in for the Windows desktop (user32.dll) under Mono: built as libuser32.so and
 * libUser32.so beside the programs. It keeps the desktop wallpaper path in a small state file
 * (USER32_STUB_STATE, default /tmp/user32-stub-wallpaper.txt) so a run or a test can read what
 * the desktop shows. Windows has no use for it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPI_SETDESKWALLPAPER 20
#define SPI_GETDESKWALLPAPER 115

static const char *state_path(void)
{
    const char *path = getenv("USER32_STUB_STATE");
    return (path && *path) ? path : "/tmp/user32-stub-wallpaper.txt";
}

/* SPI_SETDESKWALLPAPER stores the path given; SPI_GETDESKWALLPAPER writes it into the buffer. */
int SystemParametersInfo(int action, int param, char *value, int flags)
{
    FILE *file;
    (void)flags;
    if (action == SPI_SETDESKWALLPAPER) {
        file = fopen(state_path(), "w");
        if (!file)
            return 0;
        fputs(value ? value : "", file);
        fclose(file);
        return 1;
    }
    if (action == SPI_GETDESKWALLPAPER && value && param > 0) {
        size_t length = 0;
        value[0] = '\0';
        file = fopen(state_path(), "r");
        if (file) {
            length = fread(value, 1, (size_t)param - 1, file);
            fclose(file);
        }
        value[length] = '\0';
        return 1;
    }
    return 0;
}

/* No other program's window is found. */
void *FindWindow(const char *className, const char *windowName)
{
    (void)className;
    (void)windowName;
    return NULL;
}

int PostMessage(void *window, unsigned int message, int wParam, int lParam)
{
    (void)window;
    (void)message;
    (void)wParam;
    (void)lParam;
    return 0;
}

void *RegisterPowerSettingNotification(void *recipient, void *guid, int flags)
{
    (void)recipient;
    (void)guid;
    (void)flags;
    return (void *)1;
}

int UnregisterPowerSettingNotification(void *handle)
{
    (void)handle;
    return 1;
}
