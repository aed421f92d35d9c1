/* Stand-in for the two gdi32 calls of FontControl's "register" check box. Mono maps gdi32 to
   libgdiplus, which has neither; FontEXPRO's app.config maps gdi32 to this library, which the
   build compiles with gcc. As on Windows, each call answers 1 when the path is a readable file
   and 0 otherwise; no font table is kept. */
#include <sys/stat.h>
#include <unistd.h>

static int readable_file(const char *path)
{
    struct stat st;
    return path != 0 && stat(path, &st) == 0 && S_ISREG(st.st_mode) && access(path, R_OK) == 0;
}

int AddFontResource(const char *path)
{
    return readable_file(path);
}

int RemoveFontResource(const char *path)
{
    return readable_file(path);
}
