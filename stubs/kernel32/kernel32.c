/*
 * Stand-in for Windows' profile functions of kernel32, for Mono on Linux.
 *
 * IniFileMgr imports GetPrivateProfileString, WritePrivateProfileString,
 * GetPrivateProfileSectionNames and WritePrivateProfileSection from "kernel32";
 * Mono finds this library as libkernel32.so beside the assembly. Only these four
 * functions are here, in the forms IniFileMgr calls them. Strings arrive as UTF-8;
 * lines may end in LF or CRLF. Section and key names match without regard to case.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    size_t start; /* first byte of the line */
    size_t len;   /* bytes of the line without its line end */
    size_t next;  /* first byte of the following line */
} Line;

typedef struct {
    char *data;
    size_t size;
    Line *lines;
    size_t count;
} IniFile;

static void ini_load(IniFile *ini, const char *path)
{
    FILE *file = fopen(path, "rb");
    size_t pos = 0;

    memset(ini, 0, sizeof(*ini));
    if (file != NULL) {
        long size;
        fseek(file, 0, SEEK_END);
        size = ftell(file);
        fseek(file, 0, SEEK_SET);
        ini->data = malloc(size > 0 ? (size_t)size : 1);
        ini->size = size > 0 ? fread(ini->data, 1, (size_t)size, file) : 0;
        fclose(file);
    }
    ini->lines = malloc((ini->size + 1) * sizeof(Line));
    while (pos < ini->size) {
        Line *line = &ini->lines[ini->count++];
        size_t end = pos;
        while (end < ini->size && ini->data[end] != '\n') {
            end++;
        }
        line->start = pos;
        line->next = end < ini->size ? end + 1 : end;
        if (end > pos && ini->data[end - 1] == '\r') {
            end--;
        }
        line->len = end - pos;
        pos = line->next;
    }
}

static void ini_free(IniFile *ini)
{
    free(ini->data);
    free(ini->lines);
}

/* Trims blanks from both ends of data[*start, *start + *len). */
static void trim(const char *data, size_t *start, size_t *len)
{
    while (*len > 0 && (data[*start] == ' ' || data[*start] == '\t')) {
        (*start)++;
        (*len)--;
    }
    while (*len > 0 && (data[*start + *len - 1] == ' ' || data[*start + *len - 1] == '\t')) {
        (*len)--;
    }
}

/* Gives the trimmed section name of a "[name]" line, or returns 0 for any other line. */
static int section_name(const IniFile *ini, size_t index, size_t *start, size_t *len)
{
    size_t s = ini->lines[index].start;
    size_t l = ini->lines[index].len;
    const char *close;

    trim(ini->data, &s, &l);
    if (l < 2 || ini->data[s] != '[') {
        return 0;
    }
    close = memchr(ini->data + s, ']', l);
    if (close == NULL) {
        return 0;
    }
    *start = s + 1;
    *len = (size_t)(close - ini->data) - *start;
    trim(ini->data, start, len);
    return 1;
}

static int same_name(const char *data, size_t start, size_t len, const char *name)
{
    return strlen(name) == len && strncasecmp(data + start, name, len) == 0;
}

/* Index of the section's header line, or -1. */
static long find_section(const IniFile *ini, const char *section)
{
    size_t i, start, len;
    for (i = 0; i < ini->count; i++) {
        if (section_name(ini, i, &start, &len) && same_name(ini->data, start, len, section)) {
            return (long)i;
        }
    }
    return -1;
}

/* Index of the line after the section that starts at header. */
static size_t section_end(const IniFile *ini, size_t header)
{
    size_t i, start, len;
    for (i = header + 1; i < ini->count; i++) {
        if (section_name(ini, i, &start, &len)) {
            break;
        }
    }
    return i;
}

/* Index of the section's last line that is not blank, or header when there is none. */
static size_t last_line(const IniFile *ini, size_t header)
{
    size_t last = header, i, end = section_end(ini, header);
    for (i = header + 1; i < end; i++) {
        size_t s = ini->lines[i].start, l = ini->lines[i].len;
        trim(ini->data, &s, &l);
        if (l > 0) {
            last = i;
        }
    }
    return last;
}

/* Finds the key's line in the section; gives the trimmed value. Returns the line index or -1. */
static long find_key(const IniFile *ini, long header, const char *key, size_t *value_start, size_t *value_len)
{
    size_t i, end;
    if (header < 0) {
        return -1;
    }
    end = section_end(ini, (size_t)header);
    for (i = (size_t)header + 1; i < end; i++) {
        size_t s = ini->lines[i].start;
        const char *equal = memchr(ini->data + s, '=', ini->lines[i].len);
        size_t l;
        if (equal == NULL) {
            continue;
        }
        l = (size_t)(equal - ini->data) - s;
        trim(ini->data, &s, &l);
        if (same_name(ini->data, s, l, key)) {
            *value_start = (size_t)(equal - ini->data) + 1;
            *value_len = ini->lines[i].start + ini->lines[i].len - *value_start;
            trim(ini->data, value_start, value_len);
            return (long)i;
        }
    }
    return -1;
}

static const char *line_end(const IniFile *ini)
{
    return (ini->size > 0 && memchr(ini->data, '\r', ini->size) != NULL) ? "\r\n" : "\n";
}

/* The line end to write before text added at the end of the file: none when the file ends in one. */
static const char *open_end(const IniFile *ini, const char *eol)
{
    return ini->size > 0 && ini->data[ini->size - 1] != '\n' ? eol : "";
}

/* Writes data[0, cut) + insert + data[resume, size) to path. Returns 1 on success. */
static int ini_save(const IniFile *ini, const char *path, size_t cut, const char *insert, size_t resume)
{
    FILE *file = fopen(path, "wb");
    int ok;
    if (file == NULL) {
        return 0;
    }
    ok = fwrite(ini->data, 1, cut, file) == cut;
    ok = ok && fputs(insert, file) >= 0;
    ok = ok && fwrite(ini->data + resume, 1, ini->size - resume, file) == ini->size - resume;
    return fclose(file) == 0 && ok;
}

/* Removes the section's header and all its lines from the file. */
static int delete_section(const char *section, const char *path)
{
    IniFile ini;
    long header;
    int ok = 1;

    ini_load(&ini, path);
    header = find_section(&ini, section);
    if (header >= 0) {
        size_t end = section_end(&ini, (size_t)header);
        size_t resume = end < ini.count ? ini.lines[end].start : ini.size;
        ok = ini_save(&ini, path, ini.lines[header].start, "", resume);
    }
    ini_free(&ini);
    return ok;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    IniFile ini;
    const char *value = def != NULL ? def : "";
    size_t value_start = 0, value_len = strlen(value);

    if (buffer == NULL || size <= 0) {
        return 0;
    }
    ini_load(&ini, path);
    if (find_key(&ini, find_section(&ini, section), key, &value_start, &value_len) >= 0) {
        value = ini.data;
    }
    if (value_len > (size_t)size - 1) {
        value_len = (size_t)size - 1;
        /* do not cut a UTF-8 character in two */
        while (value_len > 0 && (value[value_start + value_len] & 0xC0) == 0x80) {
            value_len--;
        }
    }
    memcpy(buffer, value + value_start, value_len);
    buffer[value_len] = '\0';
    ini_free(&ini);
    return (int)value_len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    IniFile ini;
    long header, line;
    size_t value_start, value_len, cut, resume;
    const char *eol;
    char *text;
    int ok;

    if (section == NULL || path == NULL) {
        return 0;
    }
    if (key == NULL) {
        return delete_section(section, path);
    }
    ini_load(&ini, path);
    eol = line_end(&ini);
    text = malloc(strlen(section) + strlen(key) + (value != NULL ? strlen(value) : 0) + 16);
    header = find_section(&ini, section);
    line = find_key(&ini, header, key, &value_start, &value_len);
    if (line >= 0) {
        /* replace the key's line, or drop it for a null value */
        cut = ini.lines[line].start;
        if (value != NULL) {
            resume = ini.lines[line].start + ini.lines[line].len;
            sprintf(text, "%s=%s", key, value);
        } else {
            resume = ini.lines[line].next;
            text[0] = '\0';
        }
    } else if (value == NULL) {
        /* no such key: nothing to delete */
        free(text);
        ini_free(&ini);
        return 1;
    } else if (header >= 0) {
        /* add the key after the last line of the section that is not blank */
        size_t last = last_line(&ini, (size_t)header);
        if (ini.lines[last].next > ini.lines[last].start + ini.lines[last].len) {
            cut = resume = ini.lines[last].next;
            sprintf(text, "%s=%s%s", key, value, eol);
        } else {
            cut = resume = ini.size;
            sprintf(text, "%s%s=%s%s", eol, key, value, eol);
        }
    } else {
        /* add the section at the end of the file, or create the file */
        cut = resume = ini.size;
        sprintf(text, "%s[%s]%s%s=%s%s", open_end(&ini, eol), section, eol, key, value, eol);
    }
    ok = ini_save(&ini, path, cut, text, resume);
    free(text);
    ini_free(&ini);
    return ok;
}

int GetPrivateProfileSectionNames(char *buffer, int size, const char *path)
{
    IniFile ini;
    size_t i, start, len, pos = 0;

    if (buffer == NULL || size <= 0) {
        return 0;
    }
    if (size < 2) {
        buffer[0] = '\0';
        return 0;
    }
    ini_load(&ini, path);
    for (i = 0; i < ini.count; i++) {
        if (!section_name(&ini, i, &start, &len)) {
            continue;
        }
        if (pos + len + 2 > (size_t)size) {
            /* cut the list: what fits, then two NULs */
            memcpy(buffer + pos, ini.data + start, (size_t)size - 2 - pos);
            buffer[size - 2] = '\0';
            buffer[size - 1] = '\0';
            ini_free(&ini);
            return size - 2;
        }
        memcpy(buffer + pos, ini.data + start, len);
        pos += len;
        buffer[pos++] = '\0';
    }
    buffer[pos] = '\0';
    ini_free(&ini);
    return (int)pos;
}

int WritePrivateProfileSection(const char *section, const char *entries, const char *path)
{
    IniFile ini;
    long header;
    size_t length = 0, cut, resume;
    const char *entry, *eol;
    char *text, *end;
    int ok;

    if (section == NULL || path == NULL) {
        return 0;
    }
    if (entries == NULL) {
        return delete_section(section, path);
    }
    /* entries is a block of "key=value" strings, each ended by a NUL, and one more NUL at its end */
    for (entry = entries; *entry != '\0'; entry += strlen(entry) + 1) {
        length += strlen(entry) + 2;
    }
    ini_load(&ini, path);
    eol = line_end(&ini);
    text = malloc(strlen(section) + length + 8);
    end = text;
    *end = '\0';
    header = find_section(&ini, section);
    if (header >= 0) {
        /* keep the header and the blank lines after the section, replace the lines between */
        cut = ini.lines[header].next;
        resume = ini.lines[last_line(&ini, (size_t)header)].next;
        if (cut == ini.lines[header].start + ini.lines[header].len) {
            end += sprintf(end, "%s", eol);
        }
    } else {
        /* add the section at the end of the file, or create the file */
        cut = resume = ini.size;
        end += sprintf(end, "%s[%s]%s", open_end(&ini, eol), section, eol);
    }
    for (entry = entries; *entry != '\0'; entry += strlen(entry) + 1) {
        end += sprintf(end, "%s%s", entry, eol);
    }
    ok = ini_save(&ini, path, cut, text, resume);
    free(text);
    ini_free(&ini);
    return ok;
}
