/*
 * Stand-in for Windows' user32.dll, which is not on this machine: it holds only the three functions
 * that run here (EnumWindows, GetClassName, SendMessage), written from Win32API's declarations.
 * A window is a file in the folder that the environment variable USER32_WINDOWS names: the file's
 * name is the window's handle (a number), its first line the window's class. WM_COPYDATA sent to a
 * window appends one line to its file: dwData, cbData, then each payload byte in two-digit hex.
 */
#include <ctype.h>
#include <dirent.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_COPYDATA 0x4A

/* WM_COPYDATA's payload in the native layout: dwData is pointer-sized. */
typedef struct
{
    uintptr_t dwData;
    int32_t cbData;
    const unsigned char *lpData;
} COPYDATASTRUCT;

typedef int (*EnumWindowsProc)(intptr_t hWnd, intptr_t lParam);

static int WindowPath(intptr_t hWnd, char *path, size_t size)
{
    const char *folder = getenv("USER32_WINDOWS");
    if (folder == NULL || hWnd == 0)
        return 0;
    snprintf(path, size, "%s/%ld", folder, (long)hWnd);
    return 1;
}

int EnumWindows(EnumWindowsProc ewp, intptr_t lParam)
{
    const char *folder = getenv("USER32_WINDOWS");
    DIR *dir = folder ? opendir(folder) : NULL;
    struct dirent *entry;
    if (dir == NULL)
        return 0;

    while ((entry = readdir(dir)) != NULL)
    {
        char *end;
        long hWnd = strtol(entry->d_name, &end, 10);
        if (!isdigit((unsigned char)entry->d_name[0]) || *end != '\0')
            continue;
        if (!ewp((intptr_t)hWnd, lParam))
            break;
    }
    closedir(dir);
    return 1;
}

int GetClassName(intptr_t hWnd, char *lpClassName, int nMaxCount)
{
    char path[4096], line[1024];
    FILE *file;
    int length;
    if (!WindowPath(hWnd, path, sizeof path) || nMaxCount <= 0 || (file = fopen(path, "r")) == NULL)
        return 0;

    if (fgets(line, sizeof line, file) == NULL)
        line[0] = '\0';
    fclose(file);

    line[strcspn(line, "\r\n")] = '\0';
    length = (int)strlen(line);
    if (length > nMaxCount - 1)
        length = nMaxCount - 1;
    memcpy(lpClassName, line, length);
    lpClassName[length] = '\0';
    return length;
}

int SendMessage(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    const COPYDATASTRUCT *cds = (const COPYDATASTRUCT *)lParam;
    char path[4096], *line;
    int fd, i, length, sent;
    (void)wParam;
    if (msg != WM_COPYDATA || cds == NULL || !WindowPath(hWnd, path, sizeof path))
        return 0;
    if ((fd = open(path, O_WRONLY | O_APPEND)) < 0)
        return 0;

    line = malloc(32 + 3 * (size_t)(cds->cbData > 0 ? cds->cbData : 0));
    length = sprintf(line, "%lu %d", (unsigned long)cds->dwData, cds->cbData);
    for (i = 0; i < cds->cbData; i++)
        length += sprintf(line + length, " %02x", cds->lpData[i]);
    line[length++] = '\n';

    sent = write(fd, line, length) == length;
    free(line);
    close(fd);
    return sent;
}
