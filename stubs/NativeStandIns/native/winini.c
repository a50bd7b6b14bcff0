/* Stand-in for the Windows ini-file reader GetPrivateProfileString (kernel32): not the real
   function. Strings are UTF-8, as Mono passes them off Windows. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (*s && isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

static long copy_out(const char *value, char *buffer, int size)
{
    size_t len;
    if (buffer == NULL || size <= 0) return 0;
    len = value ? strlen(value) : 0;
    if (len > (size_t)(size - 1)) len = (size_t)(size - 1);
    if (len) memcpy(buffer, value, len);
    buffer[len] = '\0';
    return (long)len;
}

/* Reads key in [section] of file; the default value when the file, section or key is missing.
   A value in matching quotes loses them. Returns the number of characters copied. */
long GetPrivateProfileString(const char *section, const char *key, const char *defValue,
                             char *buffer, int size, const char *filePath)
{
    char line[4096];
    int inSection = 0;
    FILE *f;

    if (section == NULL || key == NULL || filePath == NULL)
        return copy_out(defValue, buffer, size);
    f = fopen(filePath, "r");
    if (f == NULL)
        return copy_out(defValue, buffer, size);

    while (fgets(line, sizeof line, f) != NULL)
    {
        char *s = trim(line);
        if (strncmp(s, "\xEF\xBB\xBF", 3) == 0) s = trim(s + 3);
        if (*s == ';' || *s == '\0') continue;
        if (*s == '[')
        {
            char *close = strchr(s, ']');
            if (close == NULL) continue;
            *close = '\0';
            inSection = strcasecmp(trim(s + 1), section) == 0;
            continue;
        }
        if (inSection)
        {
            char *eq = strchr(s, '=');
            char *value;
            size_t vlen;
            if (eq == NULL) continue;
            *eq = '\0';
            if (strcasecmp(trim(s), key) != 0) continue;
            value = trim(eq + 1);
            vlen = strlen(value);
            if (vlen >= 2 && (value[0] == '"' || value[0] == '\'') && value[vlen - 1] == value[0])
            {
                value[vlen - 1] = '\0';
                value++;
            }
            fclose(f);
            return copy_out(value, buffer, size);
        }
    }
    fclose(f);
    return copy_out(defValue, buffer, size);
}
