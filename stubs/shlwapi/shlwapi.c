/* Stand-in for the Windows shell path function PathCompactPathEx (shlwapi.dll), which does not
   exist under Mono. Strings arrive as UTF-8; cchMax is taken as the buffer size in bytes,
   terminating null included, and a character is never cut in half. */
#include <string.h>

/* Length of the longest prefix of s, at most max bytes, that ends on a character boundary. */
static size_t fit(const char *s, size_t max)
{
    size_t n = strlen(s);
    if (n <= max)
        return n;
    while (max > 0 && (s[max] & 0xC0) == 0x80)
        max--;
    return max;
}

/* Keeps the start of the path and its last part, with "..." in between; a last part that is
   itself too long is cut and ends with "...". Returns 1, or 0 when cchMax leaves no room. */
int PathCompactPathEx(char *pszOut, const char *pszPath, int cchMax, int dwFlags)
{
    size_t max, len = strlen(pszPath), head, tail;
    const char *file;
    if (cchMax < 1)
        return 0;
    max = (size_t)cchMax - 1;
    if (len <= max) {
        memcpy(pszOut, pszPath, len + 1);
        return 1;
    }
    file = strrchr(pszPath, '/');
    if (file == NULL)
        file = strrchr(pszPath, '\\');
    if (file == NULL)
        file = pszPath;
    tail = strlen(file);
    if (max < 3) {
        memset(pszOut, '.', max);
        pszOut[max] = 0;
        return 1;
    }
    if (tail + 3 > max) {
        head = fit(file, max - 3);
        memcpy(pszOut, file, head);
        strcpy(pszOut + head, "...");
        return 1;
    }
    head = fit(pszPath, max - 3 - tail);
    memcpy(pszOut, pszPath, head);
    strcpy(pszOut + head, "...");
    strcpy(pszOut + head + 3, file);
    return 1;
}
