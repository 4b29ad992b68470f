/*
 * Stand-in for the two INI calls of Windows' kernel32 that the program imports,
 * GetPrivateProfileString and WritePrivateProfileString (ANSI forms), for Mono on Linux.
 * BrideTor.exe.config maps kernel32.dll to this library, so the DllImport lines stay as they are.
 * Sections and keys match without case, blanks around them are trimmed, ';' starts a comment line,
 * a quoted value loses its quotes; a missing file, section or key gives the default. Write replaces
 * the key, or adds it to its section, or adds the section at the end.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *b = malloc(n + 1);
    size_t r = fread(b, 1, n, f);
    fclose(f);
    b[r] = 0;
    return b;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *z)
{
    size_t n = e - s;
    return strlen(z) == n && strncasecmp(s, z, n) == 0;
}

static int copy_out(char *dst, int size, const char *s, size_t n)
{
    if (size <= 0) return 0;
    if ((int)n > size - 1) n = size - 1;
    memcpy(dst, s, n);
    dst[n] = 0;
    return (int)n;
}

/* One line of the file: where it starts, where the next begins, its key and value (ks is NULL
   for other lines), whether it is a section header, and whether the current section is app. */
struct line { const char *start, *next, *ks, *ke, *vs, *ve; int header, insec; };

static int next_line(const char **p, const char *app, struct line *l)
{
    if (!**p) return 0;
    const char *ls = *p, *le = strchr(ls, '\n');
    if (!le) le = ls + strlen(ls);
    l->start = ls;
    l->next = *le ? le + 1 : le;
    *p = l->next;
    l->ks = NULL;
    l->header = 0;
    const char *s = ls, *e = le;
    trim(&s, &e);
    if (s == e || *s == ';') return 1;
    if (*s == '[') {
        const char *c = memchr(s, ']', e - s);
        if (c) {
            const char *ns = s + 1, *ne = c;
            trim(&ns, &ne);
            l->header = 1;
            l->insec = same(ns, ne, app);
        }
        return 1;
    }
    const char *eq = memchr(s, '=', e - s);
    if (!eq) return 1;
    l->ks = s; l->ke = eq; trim(&l->ks, &l->ke);
    l->vs = eq + 1; l->ve = e; trim(&l->vs, &l->ve);
    return 1;
}

int GetPrivateProfileStringA(const char *app, const char *key, const char *def, char *ret, int size, const char *file)
{
    char *buf = app && key ? read_all(file) : NULL;
    if (buf) {
        const char *p = buf;
        struct line l;
        l.insec = 0;
        while (next_line(&p, app, &l)) {
            if (!l.insec || !l.ks || !same(l.ks, l.ke, key)) continue;
            const char *vs = l.vs, *ve = l.ve;
            if (ve - vs >= 2 && (*vs == '"' || *vs == '\'') && ve[-1] == *vs) { vs++; ve--; }
            int n = copy_out(ret, size, vs, ve - vs);
            free(buf);
            return n;
        }
        free(buf);
    }
    if (!def) def = "";
    size_t dn = strlen(def);
    while (dn && def[dn - 1] == ' ') dn--;
    return copy_out(ret, size, def, dn);
}

int WritePrivateProfileStringA(const char *app, const char *key, const char *val, const char *file)
{
    if (!app || !key || !val) return 0;
    char *buf = read_all(file);
    if (!buf) buf = calloc(1, 1);
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s.tmp", file);
    FILE *o = fopen(tmp, "wb");
    if (!o) { free(buf); return 0; }
    const char *p = buf;
    struct line l;
    int done = 0, seen = 0, was = 0;
    l.insec = 0;
    while (next_line(&p, app, &l)) {
        if (!done && l.header && was) { fprintf(o, "%s=%s\r\n", key, val); done = 1; }
        if (l.header) { was = l.insec; seen |= l.insec; }
        if (!done && l.insec && l.ks && same(l.ks, l.ke, key)) {
            fprintf(o, "%s=%s\r\n", key, val);
            done = 1;
            continue;
        }
        fwrite(l.start, 1, l.next - l.start, o);
        if (l.next > l.start && l.next[-1] != '\n') fputs("\r\n", o);
    }
    if (!done) {
        if (!seen) fprintf(o, "[%s]\r\n", app);
        fprintf(o, "%s=%s\r\n", key, val);
    }
    fclose(o);
    free(buf);
    return rename(tmp, file) == 0;
}
