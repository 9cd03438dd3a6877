/* Stand-in for KERNEL32.DLL on Linux: the three profile functions that libConfig calls
   (GetPrivateProfileString, GetPrivateProfileInt, WritePrivateProfileString), with their
   Windows meaning. Mono looks for KERNEL32.DLL's functions in its own process, so this
   library is loaded with LD_PRELOAD. The INI work is done by libiniparser. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <iniparser/iniparser.h>

//--- a missing file is no error: the caller gets the default
static int quiet(const char *format, ...)
{
    (void)format;
    return 0;
}

static dictionary *load(const char *file)
{
    iniparser_set_error_callback(quiet);
    return iniparser_load(file);
}

//--- the value of app:key, or NULL; iniparser matches in any letter case
static const char *lookup(dictionary *d, const char *app, const char *key)
{
    char entry[1024];

    snprintf(entry, sizeof entry, "%s:%s", app, key);
    return d ? iniparser_getstring(d, entry, NULL) : NULL;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    dictionary *d = load(file);
    const char *value = lookup(d, app, key);
    size_t n = 0;

    if (value == NULL)
        value = def ? def : "";
    if (size) {
        n = strlen(value);
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, value, n);
        ret[n] = '\0';
    }
    if (d)
        iniparser_freedict(d);
    return (unsigned int)n;
}

unsigned int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
    dictionary *d = load(file);
    const char *value = lookup(d, app, key);
    int result = value ? (int)strtol(value, NULL, 10) : def;

    if (d)
        iniparser_freedict(d);
    return (unsigned int)result;
}

//--- creates the file, the section or the key as needed, or replaces the value
unsigned int WritePrivateProfileString(const char *app, const char *key, const char *value,
                                       const char *file)
{
    dictionary *d = load(file);
    char entry[1024];
    FILE *f;

    if (d == NULL)
        d = dictionary_new(0);
    snprintf(entry, sizeof entry, "%s:%s", app, key);
    iniparser_set(d, app, NULL);
    iniparser_set(d, entry, value);
    f = fopen(file, "w");
    if (f) {
        iniparser_dump_ini(d, f);
        fclose(f);
    }
    iniparser_freedict(d);
    return f != NULL;
}
