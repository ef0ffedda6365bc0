/*
 * Stand-in for the Windows system library kernel32, for running under Mono where Windows can't
 * be had. It holds only the three profile (ini file) functions that src/Win32Api.cs declares and
 * does their work on the file itself: sections and keys matched without regard to case, the
 * default when the file, section or key is missing, "\" taken as a path separator.
 * src/XA_PT1.csproj builds it with gcc into libkernel32.so beside XA_PT1.exe.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Where a key stands in the file, and where its section ends. */
typedef struct {
    long sec_end;       /* -1 while the section is not found */
    long line_start;    /* the key's line, -1 while the key is not found */
    long line_end;
    const char *value;
    int value_len;
} Place;

static void unix_path(char *path, size_t size, const char *file)
{
    size_t i;

    for (i = 0; file[i] && i < size - 1; i++)
        path[i] = (file[i] == '\\') ? '/' : file[i];
    path[i] = '\0';
}

static char *read_file(const char *file, long *len)
{
    char path[4096];
    FILE *fp;
    char *buf;

    unix_path(path, sizeof(path), file);
    *len = 0;
    fp = fopen(path, "rb");
    if (!fp)
        return NULL;
    fseek(fp, 0, SEEK_END);
    *len = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, fp);
    buf[*len] = '\0';
    fclose(fp);
    return buf;
}

/* Trims the text [*s, *e) of white space on both sides. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

static Place find(const char *buf, long len, const char *section, const char *key)
{
    Place p = { -1, -1, -1, NULL, 0 };
    int in_section = 0;
    long pos = 0;

    while (buf && pos < len) {
        const char *nl = memchr(buf + pos, '\n', len - pos);
        long next = nl ? (nl - buf) + 1 : len;
        const char *s = buf + pos, *e = buf + next, *eq;

        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *close = memchr(s, ']', e - s);
            const char *ns = s + 1, *ne = close ? close : e;
            trim(&ns, &ne);
            in_section = same(ns, ne, section);
            if (in_section && p.sec_end < 0)
                p.sec_end = next;
        } else if (in_section && s < e) {
            p.sec_end = next;
            eq = memchr(s, '=', e - s);
            if (eq && *s != ';') {
                const char *ke = eq, *vs = eq + 1, *ve = e;
                trim(&s, &ke);
                if (same(s, ke, key)) {
                    trim(&vs, &ve);
                    p.line_start = pos;
                    p.line_end = next;
                    p.value = vs;
                    p.value_len = (int)(ve - vs);
                    return p;
                }
            }
        }
        pos = next;
    }
    return p;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *out, unsigned int size, const char *file)
{
    long len;
    char *buf = read_file(file, &len);
    Place p = find(buf, len, section, key);
    const char *value = p.value ? p.value : (def ? def : "");
    unsigned int n = p.value ? (unsigned int)p.value_len : (unsigned int)strlen(value);

    if (size > 0) {
        if (n > size - 1)
            n = size - 1;
        memcpy(out, value, n);
        out[n] = '\0';
    }
    free(buf);
    return size > 0 ? n : 0;
}

/* As Windows reads it: leading blanks, a sign, decimal digits or "0x" and hex digits, up to the
   first other character; no digits give 0. */
int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    long len;
    char *buf = read_file(file, &len);
    Place p = find(buf, len, section, key);
    const char *s = p.value;
    int neg = 0;
    long n = def;

    if (s) {
        while (isspace((unsigned char)*s))
            s++;
        if (*s == '-' || *s == '+')
            neg = (*s++ == '-');
        if (s[0] == '0' && (s[1] == 'x' || s[1] == 'X') && isxdigit((unsigned char)s[2]))
            n = strtol(s + 2, NULL, 16);
        else
            n = isdigit((unsigned char)*s) ? strtol(s, NULL, 10) : 0;
        n = neg ? -n : n;
    }
    free(buf);
    return (int)n;
}

/* Replaces the key's value, or adds the key at the end of its section, or adds the section at
   the end of the file, creating the file. Returns nonzero on success. */
int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    long len, cut_start, cut_end;
    char *buf = read_file(file, &len);
    Place p = find(buf, len, section, key);
    char path[4096];
    FILE *fp;

    if (p.line_start >= 0) {
        cut_start = p.line_start;
        cut_end = p.line_end;
    } else {
        cut_start = cut_end = (p.sec_end >= 0) ? p.sec_end : len;
    }
    unix_path(path, sizeof(path), file);
    fp = fopen(path, "wb");
    if (!fp) {
        free(buf);
        return 0;
    }
    fwrite(buf ? buf : "", 1, cut_start, fp);
    if (cut_start > 0 && buf[cut_start - 1] != '\n')
        fputs("\r\n", fp);
    if (p.sec_end < 0)
        fprintf(fp, "[%s]\r\n", section);
    fprintf(fp, "%s=%s\r\n", key, value ? value : "");
    fwrite(buf ? buf + cut_end : "", 1, len - cut_end, fp);
    fclose(fp);
    free(buf);
    return 1;
}
