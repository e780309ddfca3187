/*
 * Stand-in for Windows' kernel32 on Linux: the two profile-string calls that INIFile declares,
 * built into libkernel32.so beside the assemblies, where Mono looks for "kernel32". They work on
 * the INI file at filePath; section and key names match case-insensitively.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Where a key stands in an INI text. */
struct place
{
    const char *line;        /* the key's line, or NULL where the key is missing */
    const char *line_end;    /* the end of that line, before its newline */
    const char *value;       /* what follows the key's '=' */
    const char *section_end; /* the end of the section's last line, or NULL where it is missing */
};

/* Opens a file by its Windows path, whose backslashes are folder separators. */
static FILE *open_file(const char *windowsPath, const char *mode)
{
    char *path = strdup(windowsPath);
    char *separator;
    FILE *file;

    for (separator = strchr(path, '\\'); separator != NULL; separator = strchr(separator, '\\'))
    {
        *separator = '/';
    }
    file = fopen(path, mode);
    free(path);
    return file;
}

/* The whole file, null-terminated; an empty text where it can't be read. */
static char *read_file(const char *path, size_t *length)
{
    FILE *file = open_file(path, "rb");
    char *text;
    long size = 0;

    if (file != NULL)
    {
        fseek(file, 0, SEEK_END);
        size = ftell(file);
        fseek(file, 0, SEEK_SET);
    }
    text = malloc(size + 1);
    *length = file != NULL ? fread(text, 1, size, file) : 0;
    text[*length] = '\0';
    if (file != NULL)
    {
        fclose(file);
    }
    return text;
}

/* Narrows [*start, *end) to leave out the whitespace around it. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
    {
        (*start)++;
    }
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
    {
        (*end)--;
    }
}

static int same_name(const char *start, const char *end, const char *name)
{
    trim(&start, &end);
    return (size_t)(end - start) == strlen(name) && strncasecmp(start, name, end - start) == 0;
}

static struct place find_key(const char *text, const char *section, const char *key)
{
    struct place found = { NULL, NULL, NULL, NULL };
    const char *line = text;
    int in_section = 0;

    while (*line != '\0')
    {
        const char *end = line + strcspn(line, "\n");
        const char *start = line;
        const char *stop = end;

        trim(&start, &stop);
        if (start < stop && *start == '[')
        {
            const char *close = memchr(start, ']', stop - start);
            in_section = close != NULL && same_name(start + 1, close, section);
            if (in_section)
            {
                found.section_end = end;
            }
        }
        else if (in_section && start < stop)
        {
            const char *equals = memchr(start, '=', stop - start);
            found.section_end = end;
            if (equals != NULL && same_name(start, equals, key))
            {
                found.line = line;
                found.line_end = end;
                found.value = equals + 1;
                return found;
            }
        }
        line = *end == '\n' ? end + 1 : end;
    }
    return found;
}

/* Copies the key's value, or def where the file, section or key is missing, trimmed and cut to
   size - 1 characters; returns the number of characters copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
    char *retVal, int size, const char *filePath)
{
    size_t length;
    char *text = read_file(filePath, &length);
    struct place found = find_key(text, section, key);
    const char *start = found.line != NULL ? found.value : def;
    const char *end = found.line != NULL ? found.line_end : def + strlen(def);
    int copied;

    trim(&start, &end);
    copied = end - start < size - 1 ? (int)(end - start) : size - 1;
    memcpy(retVal, start, copied);
    retVal[copied] = '\0';
    free(text);
    return copied;
}

/* Replaces the key's line, or adds the key at the end of its section, or adds the section at the
   end of the file; returns nonzero on success and 0 when the file can't be written. */
long WritePrivateProfileString(const char *section, const char *key, const char *val,
    const char *filePath)
{
    size_t length;
    char *text = read_file(filePath, &length);
    struct place found = find_key(text, section, key);
    FILE *file = open_file(filePath, "wb");
    long written;

    if (file == NULL)
    {
        free(text);
        return 0;
    }
    if (found.line != NULL)
    {
        fprintf(file, "%.*s%s=%s%s", (int)(found.line - text), text, key, val, found.line_end);
    }
    else if (found.section_end != NULL)
    {
        fprintf(file, "%.*s\n%s=%s%s", (int)(found.section_end - text), text, key, val, found.section_end);
    }
    else
    {
        fprintf(file, "%s%s[%s]\n%s=%s\n", text, length > 0 && text[length - 1] != '\n' ? "\n" : "",
            section, key, val);
    }
    written = fclose(file) == 0;
    free(text);
    return written;
}
