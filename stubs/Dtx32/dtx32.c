/*
 * Stand-in for the Windows-only native INI functions that SmartUpdate calls:
 * kernel32's GetPrivateProfileString / WritePrivateProfileString and the host
 * program's Dtx32 library (DTX_GetPrivateProfileString).  SmartUpdate.dll.config
 * maps both DLL names to this library under Mono.
 *
 * Files are plain INI files; section and key names match without regard to case.
 * Backslashes in file names are read as folder separators.
 * DTX_GetPrivateProfileString reads the host program's settings group from the
 * one stand-in settings file named by the DTX_SETTINGS environment variable.
 */
#define _DEFAULT_SOURCE
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *file)
{
    char *path = strdup(file), *p;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    return path;
}

static char *read_file(const char *file)
{
    char *path = unix_path(file), *text = NULL;
    FILE *f = fopen(path, "rb");
    free(path);
    if (f) {
        long n;
        fseek(f, 0, SEEK_END);
        n = ftell(f);
        fseek(f, 0, SEEK_SET);
        text = malloc(n + 1);
        n = (long)fread(text, 1, n, f);
        text[n] = '\0';
        fclose(f);
    }
    return text;
}

/* Strips white space from both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/*
 * Finds key in section.  On return *sec_end points past the section's last
 * line (NULL when the section is absent); the key line's bounds and its value
 * bounds are set when the key is found (return 1).
 */
static int find_key(const char *text, const char *section, const char *key,
                    const char **sec_end, const char **line, const char **line_end,
                    const char **val, const char **val_end)
{
    const char *p = text;
    int in_section = 0;
    *sec_end = NULL;
    while (*p) {
        const char *eol = strchr(p, '\n'), *next, *s = p, *e;
        if (!eol) eol = p + strlen(p);
        next = *eol ? eol + 1 : eol;
        e = eol;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *c = memchr(s, ']', e - s);
            const char *ns = s + 1, *ne = c ? c : e;
            trim(&ns, &ne);
            if (in_section) return 0;
            in_section = same(ns, ne, section);
            if (in_section) *sec_end = next;
        } else if (in_section) {
            const char *eq = memchr(s, '=', e - s);
            if (s < e) *sec_end = next;
            if (eq && *s != ';') {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    *line = p; *line_end = next;
                    *val = eq + 1; *val_end = e;
                    trim(val, val_end);
                    if (*val_end - *val >= 2 && (**val == '"' || **val == '\'') && (*val_end)[-1] == **val) {
                        (*val)++; (*val_end)--;
                    }
                    return 1;
                }
            }
        }
        p = next;
    }
    return 0;
}

static int copy_out(const char *s, size_t n, char *buf, int size)
{
    if (size <= 0) return 0;
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(buf, s, n);
    buf[n] = '\0';
    return (int)n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    char *text = file ? read_file(file) : NULL;
    const char *sec_end, *line, *line_end, *val, *val_end;
    int n;
    if (text && section && key && find_key(text, section, key, &sec_end, &line, &line_end, &val, &val_end)) {
        n = copy_out(val, val_end - val, buf, size);
    } else {
        const char *ds = def ? def : "", *de = ds + strlen(ds);
        while (de > ds && isspace((unsigned char)de[-1])) de--;
        n = copy_out(ds, de - ds, buf, size);
    }
    free(text);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *text, *path;
    const char *sec_end, *line, *line_end, *val, *val_end, *cut, *rest;
    FILE *f;
    if (!file || !*file || !section || !*section || !key || !*key)
        return 0;
    text = read_file(file);
    if (!text) text = strdup("");
    if (find_key(text, section, key, &sec_end, &line, &line_end, &val, &val_end)) {
        cut = line; rest = line_end;            /* replace the key's line */
    } else if (sec_end) {
        cut = rest = sec_end;                   /* add the key at the end of its section */
    } else {
        cut = rest = text + strlen(text);       /* add the section at the end of the file */
    }
    path = unix_path(file);
    f = fopen(path, "wb");
    free(path);
    if (!f) { free(text); return 0; }
    fwrite(text, 1, cut - text, f);
    if (cut > text && cut[-1] != '\n') fputs("\r\n", f);
    if (!sec_end) fprintf(f, "[%s]\r\n", section);
    if (value) fprintf(f, "%s=%s\r\n", key, value);
    fputs(rest, f);
    fclose(f);
    free(text);
    return 1;
}

int DTX_GetPrivateProfileString(const char *section, const char *key, const char *def,
                                char *buf, int size, const char *group)
{
    const char *settings = getenv("DTX_SETTINGS");
    char dir[4096], value[4096], *slash;
    size_t k = key ? strlen(key) : 0;
    int n = GetPrivateProfileString(section, key, def, value, sizeof value, settings);
    (void)group;
    /* A relative folder (a key ending in "Path") is taken from the settings file's folder. */
    if (n > 0 && k >= 4 && strcasecmp(key + k - 4, "path") == 0 && value[0] != '/' && value[0] != '\\'
        && settings && realpath(settings, dir) && (slash = strrchr(dir, '/')) != NULL) {
        slash[1] = '\0';
        strncat(dir, value, sizeof dir - strlen(dir) - 1);
        return copy_out(dir, strlen(dir), buf, size);
    }
    return copy_out(value, n, buf, size);
}
