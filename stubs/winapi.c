/* Stand-in for the Windows API on Linux, built by src/WinTray.csproj into the libraries that Mono
 * loads for shlwapi.dll, user32.dll and advapi32.dll. Not built or used on Windows.
 * AssocQueryStringW: the program for an extension, from the table file named by WINTRAY_ASSOC_TABLE
 *   (lines ".ext=program"; a relative program lies in the table's folder).
 * ExitWindowsEx: only records "ExitWindowsEx FLAGS REASON" in the file named by WINTRAY_EXIT_LOG,
 *   else on stderr. The token calls succeed. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t WCHAR;

#define S_OK 0
#define S_FALSE 1
#define E_POINTER 0x80004003u
#define HRESULT_NO_ASSOCIATION 0x80070483u

/* UTF-16 to UTF-8, for the characters of the Basic Multilingual Plane */
static void to_utf8(const WCHAR *in, char *out, size_t size)
{
    size_t n = 0;
    for (; *in && n + 4 < size; in++) {
        if (*in < 0x80) {
            out[n++] = (char)*in;
        } else if (*in < 0x800) {
            out[n++] = (char)(0xC0 | *in >> 6);
            out[n++] = (char)(0x80 | (*in & 0x3F));
        } else {
            out[n++] = (char)(0xE0 | *in >> 12);
            out[n++] = (char)(0x80 | (*in >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (*in & 0x3F));
        }
    }
    out[n] = 0;
}

/* UTF-8 to UTF-16 (out may be NULL); returns the count of UTF-16 units without the terminator */
static uint32_t to_utf16(const unsigned char *in, WCHAR *out)
{
    uint32_t n = 0;
    while (*in) {
        WCHAR c;
        if (*in < 0x80) {
            c = *in++;
        } else if (*in < 0xE0 && in[1]) {
            c = (WCHAR)((in[0] & 0x1F) << 6 | (in[1] & 0x3F));
            in += 2;
        } else if (in[1] && in[2]) {
            c = (WCHAR)((in[0] & 0x0F) << 12 | (in[1] & 0x3F) << 6 | (in[2] & 0x3F));
            in += 3;
        } else {
            break;
        }
        if (out) out[n] = c;
        n++;
    }
    if (out) out[n] = 0;
    return n;
}

/* Finds the program for the extension in the table; 0 when it has none */
static int find_program(const char *extension, char *program, size_t size)
{
    const char *table = getenv("WINTRAY_ASSOC_TABLE");
    FILE *file = table ? fopen(table, "r") : NULL;
    char line[4096];
    int found = 0;
    if (!file) return 0;
    while (!found && fgets(line, sizeof line, file)) {
        char *value = strchr(line, '=');
        if (line[0] == '#' || !value) continue;
        *value++ = 0;
        value[strcspn(value, "\r\n")] = 0;
        if (strcasecmp(line, extension) != 0) continue;
        const char *slash = strrchr(table, '/');
        if (value[0] == '/' || !slash)
            snprintf(program, size, "%s", value);
        else
            snprintf(program, size, "%.*s/%s", (int)(slash - table), table, value);
        found = 1;
    }
    fclose(file);
    return found;
}

uint32_t AssocQueryStringW(int flags, int str, const WCHAR *assoc, const WCHAR *extra, WCHAR *out, uint32_t *count)
{
    char extension[256], program[4096];
    (void)flags; (void)str; (void)extra;
    to_utf8(assoc, extension, sizeof extension);
    if (!find_program(extension, program, sizeof program)) return HRESULT_NO_ASSOCIATION;
    uint32_t needed = to_utf16((const unsigned char *)program, NULL) + 1;
    if (!out) {
        *count = needed;
        return S_FALSE;
    }
    if (*count < needed) {
        *count = needed;
        return E_POINTER;
    }
    to_utf16((const unsigned char *)program, out);
    *count = needed;
    return S_OK;
}

int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    const char *log = getenv("WINTRAY_EXIT_LOG");
    FILE *file = log ? fopen(log, "a") : NULL;
    fprintf(file ? file : stderr, "ExitWindowsEx %u %u\n", flags, reason);
    if (file) fclose(file);
    return 1;
}

int OpenProcessToken(void *process, unsigned int access, void **token)
{
    (void)process; (void)access;
    *token = (void *)1;
    return 1;
}

int LookupPrivilegeValueW(const WCHAR *system, const WCHAR *name, int64_t *luid)
{
    (void)system; (void)name;
    *luid = 19; /* the shutdown privilege's LUID */
    return 1;
}

int AdjustTokenPrivileges(void *token, int disable, void *state, unsigned int length, void *previous, unsigned int *returned)
{
    (void)token; (void)disable; (void)state; (void)length; (void)previous; (void)returned;
    return 1;
}
