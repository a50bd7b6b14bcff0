/* Stand-in for the host program's native userdata library (acudGetProductUILanguage): not the
   real library. The stand-in host's UI language is the one of the session's locale (LC_ALL,
   LC_MESSAGES or LANG, as "ll-CC"), en-US when none is set. */
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

static char language[32];

const char *acudGetProductUILanguage(void)
{
    const char *names[] = { "LC_ALL", "LC_MESSAGES", "LANG" };
    const char *locale = NULL;
    size_t i, n = 0;

    for (i = 0; i < 3 && (locale == NULL || *locale == '\0'); i++)
        locale = getenv(names[i]);
    if (locale == NULL || !isalpha((unsigned char)locale[0]) || strcmp(locale, "POSIX") == 0)
        locale = "en_US";

    for (i = 0; locale[i] && locale[i] != '.' && locale[i] != '@' && n < sizeof language - 1; i++)
        language[n++] = locale[i] == '_' ? '-' : locale[i];
    language[n] = '\0';
    if (strchr(language, '-') == NULL)
        strcpy(language, "en-US");
    return language;
}
