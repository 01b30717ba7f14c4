/* Stand-in for the two Windows font calls (gdi32 AddFontResource, kernel32 WriteProfileString),
   mapped in by GlobalResource.dll.config off Windows. Windows itself is not rebuilt. */
#include <stdio.h>
#include <stdlib.h>

/* Registers nothing; answers one font added. */
int AddFontResource(const char *file)
{
    return 1;
}

/* Appends "[section] key=value" to win.ini in the folder that windir names. */
int WriteProfileString(const char *section, const char *key, const char *value)
{
    const char *windir = getenv("windir");
    char path[4096];
    FILE *file;
    if (windir == NULL)
    {
        return 0;
    }
    snprintf(path, sizeof path, "%s/win.ini", windir);
    file = fopen(path, "a");
    if (file == NULL)
    {
        return 0;
    }
    fprintf(file, "[%s] %s=%s\n", section, key, value);
    return fclose(file) == 0;
}
