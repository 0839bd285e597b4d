/*
 * Stand-in for the parts of the Windows kernel32 library that the program calls through
 * DllImport and that Mono does not have: the profile (INI file) API and LCMapString.
 * Built as libkernel32.so by the dotnet build (stubs/kernel32/kernel32.targets).
 *
 * Strings of the profile API come in the process's ANSI encoding, which is UTF-8 under Mono;
 * files are read and written as bytes. LCMapString takes UTF-16 (CharSet.Unicode) and hands
 * the simplified/traditional Chinese mapping on to libopencc.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <opencc/opencc.h>

/* ---------- INI files ---------- */

typedef struct {
    char *text;   /* whole file, NUL terminated */
    size_t len;
    const char *eol;
} ini_t;

/* A null file name (Windows would read WIN.INI) is taken as a file that does not exist. */
static char *ini_path(const char *file)
{
    char *p = strdup(file ? file : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static void ini_load(const char *file, ini_t *ini)
{
    char *path = ini_path(file);
    FILE *f = fopen(path, "rb");
    free(path);
    ini->text = NULL;
    ini->len = 0;
    if (f) {
        fseek(f, 0, SEEK_END);
        long n = ftell(f);
        fseek(f, 0, SEEK_SET);
        ini->text = malloc(n + 1);
        ini->len = fread(ini->text, 1, n, f);
        fclose(f);
    } else {
        ini->text = malloc(1);
    }
    ini->text[ini->len] = 0;
    ini->eol = strstr(ini->text, "\r\n") ? "\r\n" : "\n";
}

/* One line: [start, end) without its line break, next = start of the following line. */
typedef struct { const char *start, *end, *next; } line_t;

static int next_line(const char *p, const char *limit, line_t *l)
{
    if (p >= limit)
        return 0;
    l->start = p;
    while (p < limit && *p != '\n')
        p++;
    l->next = p < limit ? p + 1 : p;
    if (p > l->start && p[-1] == '\r')
        p--;
    l->end = p;
    return 1;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    const char *ns = name, *ne = name + n;
    trim(&ns, &ne);
    return (size_t)(e - s) == (size_t)(ne - ns) && strncasecmp(s, ns, e - s) == 0;
}

/* Section header: returns 1 and the name's bounds. */
static int is_section(const line_t *l, const char **s, const char **e)
{
    const char *a = l->start, *b = l->end;
    trim(&a, &b);
    if (a >= b || *a != '[')
        return 0;
    a++;
    const char *close = memchr(a, ']', b - a);
    if (close)
        b = close;
    trim(&a, &b);
    *s = a;
    *e = b;
    return 1;
}

/* Key line: returns 1 with the key's and the value's bounds. */
static int is_key(const line_t *l, const char **ks, const char **ke, const char **vs, const char **ve)
{
    const char *a = l->start, *b = l->end;
    trim(&a, &b);
    if (a >= b || *a == ';')
        return 0;
    const char *eq = memchr(a, '=', b - a);
    if (!eq)
        return 0;
    *ks = a; *ke = eq; trim(ks, ke);
    *vs = eq + 1; *ve = b; trim(vs, ve);
    return 1;
}

/* Finds the section; returns the start of its first line after the header, or NULL. */
static const char *find_section(const ini_t *ini, const char *app, const char **header)
{
    const char *p = ini->text, *limit = ini->text + ini->len, *s, *e;
    line_t l;
    while (next_line(p, limit, &l)) {
        if (is_section(&l, &s, &e) && same(s, e, app)) {
            if (header)
                *header = l.start;
            return l.next;
        }
        p = l.next;
    }
    return NULL;
}

/* Copies src into a buffer of size chars, truncating; returns the count copied. */
static int copy_out(char *buf, int size, const char *src, size_t n)
{
    if (n > (size_t)(size - 1))
        n = size - 1;
    memcpy(buf, src, n);
    buf[n] = 0;
    return (int)n;
}

/* Appends one name to a double-NUL list; returns 0 when it no longer fits. */
static int list_add(char *buf, int size, int *pos, const char *s, const char *e)
{
    size_t n = e - s;
    if (*pos + (int)n + 2 > size) {
        int room = size - 2 - *pos;
        if (room > 0) {
            memcpy(buf + *pos, s, room);
            *pos += room;
        }
        buf[*pos] = 0;
        buf[*pos + 1] = 0;
        return 0;
    }
    memcpy(buf + *pos, s, n);
    *pos += n;
    buf[(*pos)++] = 0;
    buf[*pos] = 0;
    return 1;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *buf, int size, const char *file)
{
    ini_t ini;
    line_t l;
    const char *s, *e, *ks, *ke, *vs, *ve, *p, *limit;
    int result = -1, pos = 0;

    if (!buf || size <= 0)
        return 0;
    if (!def)
        def = "";
    ini_load(file, &ini);
    limit = ini.text + ini.len;
    if (!app) {
        /* all section names */
        if (size < 2) { buf[0] = 0; free(ini.text); return 0; }
        buf[0] = buf[1] = 0;
        for (p = ini.text; next_line(p, limit, &l); p = l.next)
            if (is_section(&l, &s, &e) && !list_add(buf, size, &pos, s, e)) {
                free(ini.text);
                return size - 2;
            }
        free(ini.text);
        return pos;
    }
    p = find_section(&ini, app, NULL);
    if (p && !key) {
        /* all key names of the section */
        if (size < 2) { buf[0] = 0; free(ini.text); return 0; }
        buf[0] = buf[1] = 0;
        for (; next_line(p, limit, &l) && !is_section(&l, &s, &e); p = l.next)
            if (is_key(&l, &ks, &ke, &vs, &ve) && !list_add(buf, size, &pos, ks, ke)) {
                free(ini.text);
                return size - 2;
            }
        free(ini.text);
        return pos;
    }
    if (p) {
        for (; next_line(p, limit, &l) && !is_section(&l, &s, &e); p = l.next)
            if (is_key(&l, &ks, &ke, &vs, &ve) && same(ks, ke, key)) {
                if (ve - vs >= 2 && (*vs == '"' || *vs == '\'') && ve[-1] == *vs) {
                    vs++;
                    ve--;
                }
                result = copy_out(buf, size, vs, ve - vs);
                break;
            }
    }
    if (result < 0) {
        /* the default, without its trailing blanks */
        size_t n = strlen(def);
        while (n > 0 && def[n - 1] == ' ')
            n--;
        result = copy_out(buf, size, def, n);
    }
    free(ini.text);
    return result;
}

unsigned int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
    char buf[64];
    if (GetPrivateProfileString(app, key, "", buf, sizeof buf, file) == 0)
        return def;
    long v = strtol(buf, NULL, strncasecmp(buf, "0x", 2) == 0 ? 16 : 10);
    return v < 0 ? 0 : (unsigned int)v;
}

static void put(FILE *f, const char *s, size_t n) { fwrite(s, 1, n, f); }

long WritePrivateProfileString(const char *app, const char *key, const char *val, const char *file)
{
    ini_t ini;
    line_t l;
    const char *s, *e, *ks, *ke, *vs, *ve, *p, *limit, *header = NULL;
    const char *cut_from = NULL, *cut_to = NULL, *insert_at = NULL;
    char *path;
    FILE *f;

    if (!app)
        return 0;
    ini_load(file, &ini);
    limit = ini.text + ini.len;
    p = find_section(&ini, app, &header);
    if (p) {
        const char *last = p; /* end of the section's last non-blank line */
        for (; next_line(p, limit, &l) && !is_section(&l, &s, &e); p = l.next) {
            const char *a = l.start, *b = l.end;
            trim(&a, &b);
            if (a < b)
                last = l.next;
            if (key && !cut_from && is_key(&l, &ks, &ke, &vs, &ve) && same(ks, ke, key)) {
                cut_from = l.start;
                cut_to = l.next;
            }
        }
        if (!key) {
            cut_from = header;
            cut_to = p;
        }
        insert_at = cut_from ? cut_from : last;
    } else if (!key || !val) {
        free(ini.text);
        return 1;
    }

    path = ini_path(file);
    f = fopen(path, "wb");
    free(path);
    if (!f) {
        free(ini.text);
        return 0;
    }
    if (!insert_at) {
        /* a new section at the end */
        put(f, ini.text, ini.len);
        if (ini.len && ini.text[ini.len - 1] != '\n')
            fputs(ini.eol, f);
        fprintf(f, "[%s]%s%s=%s%s", app, ini.eol, key, val, ini.eol);
    } else {
        put(f, ini.text, insert_at - ini.text);
        if (insert_at > ini.text && insert_at[-1] != '\n')
            fputs(ini.eol, f);
        if (key && val)
            fprintf(f, "%s=%s%s", key, val, ini.eol);
        p = cut_from ? cut_to : insert_at;
        put(f, p, limit - p);
    }
    fclose(f);
    free(ini.text);
    return 1;
}

/* ---------- LCMapString ---------- */

#define LCMAP_SIMPLIFIED_CHINESE 0x02000000
#define LCMAP_TRADITIONAL_CHINESE 0x04000000

static char *utf16_to_utf8(const uint16_t *s, int n)
{
    char *out = malloc(n * 3 + 1), *o = out;
    for (int i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | (c >> 18); *o++ = 0x80 | ((c >> 12) & 0x3F); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0;
    return out;
}

static int utf8_to_utf16(const unsigned char *s, uint16_t *out)
{
    int n = 0;
    while (*s) {
        uint32_t c;
        if (*s < 0x80) c = *s++;
        else if (*s < 0xE0) { c = (*s++ & 0x1F) << 6; c |= *s++ & 0x3F; }
        else if (*s < 0xF0) { c = (*s++ & 0x0F) << 12; c |= (*s++ & 0x3F) << 6; c |= *s++ & 0x3F; }
        else { c = (*s++ & 0x07) << 18; c |= (*s++ & 0x3F) << 12; c |= (*s++ & 0x3F) << 6; c |= *s++ & 0x3F; }
        if (c >= 0x10000) {
            c -= 0x10000;
            out[n++] = 0xD800 + (c >> 10);
            out[n++] = 0xDC00 + (c & 0x3FF);
        } else
            out[n++] = c;
    }
    return n;
}

int LCMapStringW(unsigned int locale, unsigned int flags, const uint16_t *src, int cchSrc, uint16_t *dest, int cchDest)
{
    (void)locale;
    if (!src)
        return 0;
    if (cchSrc < 0)
        for (cchSrc = 0; src[cchSrc]; cchSrc++);
    char *in = utf16_to_utf8(src, cchSrc), *mapped = NULL;
    const char *config = (flags & LCMAP_SIMPLIFIED_CHINESE) ? "t2s.json"
                       : (flags & LCMAP_TRADITIONAL_CHINESE) ? "s2t.json" : NULL;
    if (config) {
        opencc_t od = opencc_open(config);
        if (od != (opencc_t)-1) {
            mapped = opencc_convert_utf8(od, in, strlen(in));
            opencc_close(od);
        }
    }
    const char *text = mapped ? mapped : in;
    uint16_t *out = malloc((strlen(text) + 1) * sizeof(uint16_t));
    int n = utf8_to_utf16((const unsigned char *)text, out);
    if (mapped)
        opencc_convert_utf8_free(mapped);
    free(in);
    if (cchDest > 0) {
        if (n > cchDest)
            n = cchDest;
        memcpy(dest, out, n * sizeof(uint16_t));
    }
    free(out);
    return n;
}
