/* Stand-in for the native RcCore.dll of the CAD program, which part 002 (VstaIntegration) P/Invokes; built as a Linux shared library named RcCore.dll. */
/*
 * int GetDebugPdbFilePath(const char *filePath, char *pdbFilePath, uint32_t bufferSize)
 *
 * Reads the PE file at filePath and copies the PDB path of its CodeView (RSDS)
 * debug record into pdbFilePath (at most bufferSize chars including the
 * terminating NUL). Returns nonzero on success, 0 if the file can't be read or
 * names no PDB.
 *
 * Strings are char* (UTF-8): Mono on Linux marshals CharSet.Auto like
 * CharSet.Ansi, i.e. string -> UTF-8 char*, StringBuilder <- UTF-8 char*.
 * The RSDS path is stored as UTF-8 in the PE file, so it is copied as is.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define IMAGE_DIRECTORY_ENTRY_DEBUG 6
#define IMAGE_DEBUG_TYPE_CODEVIEW   2

static uint16_t rd16(const unsigned char *p) { return (uint16_t)(p[0] | p[1] << 8); }
static uint32_t rd32(const unsigned char *p)
{
    return (uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24;
}

static int read_at(FILE *f, long off, void *buf, size_t len)
{
    return fseek(f, off, SEEK_SET) == 0 && fread(buf, 1, len, f) == len;
}

/* Map an RVA to a file offset through the section table; 0 if unmapped. */
static long rva_to_offset(FILE *f, long sect_off, unsigned nsect, uint32_t rva)
{
    unsigned char sh[40];
    for (unsigned i = 0; i < nsect; i++) {
        if (!read_at(f, sect_off + 40L * i, sh, sizeof sh))
            return 0;
        uint32_t vsize = rd32(sh + 8), vaddr = rd32(sh + 12);
        uint32_t rawsize = rd32(sh + 16), rawptr = rd32(sh + 20);
        uint32_t size = vsize > rawsize ? vsize : rawsize;
        if (rva >= vaddr && rva - vaddr < size)
            return (long)rawptr + (long)(rva - vaddr);
    }
    return 0;
}

int GetDebugPdbFilePath(const char *filePath, char *pdbFilePath, uint32_t bufferSize)
{
    unsigned char buf[1024];
    int found = 0;
    FILE *f;

    if (!filePath || !pdbFilePath || bufferSize == 0)
        return 0;
    pdbFilePath[0] = '\0';
    if (!(f = fopen(filePath, "rb")))
        return 0;

    /* DOS header: "MZ", e_lfanew at 0x3C. */
    if (!read_at(f, 0, buf, 64) || buf[0] != 'M' || buf[1] != 'Z')
        goto done;
    long pe = (long)rd32(buf + 0x3C);

    /* "PE\0\0" + COFF header (20 bytes) + optional header magic. */
    if (!read_at(f, pe, buf, 24 + 2) || memcmp(buf, "PE\0\0", 4) != 0)
        goto done;
    unsigned nsect = rd16(buf + 6);
    unsigned optsize = rd16(buf + 20);
    uint16_t magic = rd16(buf + 24);
    long opt = pe + 24;
    long sect_off = opt + optsize;

    /* Data directories start at 96 (PE32) / 112 (PE32+); NumberOfRvaAndSizes just before. */
    long dd;
    if (magic == 0x10b)      dd = 96;
    else if (magic == 0x20b) dd = 112;
    else goto done;
    if (optsize < dd + 8 * (IMAGE_DIRECTORY_ENTRY_DEBUG + 1) || !read_at(f, opt + dd - 4, buf, 4)
        || rd32(buf) <= IMAGE_DIRECTORY_ENTRY_DEBUG)
        goto done;
    if (!read_at(f, opt + dd + 8 * IMAGE_DIRECTORY_ENTRY_DEBUG, buf, 8))
        goto done;
    uint32_t dbg_rva = rd32(buf), dbg_size = rd32(buf + 4);
    if (dbg_rva == 0 || dbg_size == 0)
        goto done;
    long dbg_off = rva_to_offset(f, sect_off, nsect, dbg_rva);
    if (dbg_off == 0)
        goto done;

    /* IMAGE_DEBUG_DIRECTORY entries, 28 bytes each. */
    for (uint32_t i = 0; i < dbg_size / 28 && !found; i++) {
        unsigned char de[28];
        if (!read_at(f, dbg_off + 28L * i, de, sizeof de))
            break;
        uint32_t type = rd32(de + 12), size = rd32(de + 16), rawptr = rd32(de + 24);
        if (type != IMAGE_DEBUG_TYPE_CODEVIEW || size < 24 || rawptr == 0)
            continue;
        /* CV_INFO_PDB70: "RSDS", GUID (16), Age (4), NUL-terminated path. */
        size_t n = size - 24 < sizeof buf - 1 ? size - 24 : sizeof buf - 1;
        if (!read_at(f, (long)rawptr, buf, 4) || memcmp(buf, "RSDS", 4) != 0)
            continue;
        if (!read_at(f, (long)rawptr + 24, buf, n))
            continue;
        buf[n] = '\0';
        if (buf[0] == '\0')
            continue;
        size_t len = strlen((char *)buf);
        if (len >= bufferSize)
            len = bufferSize - 1;
        memcpy(pdbFilePath, buf, len);
        pdbFilePath[len] = '\0';
        found = 1;
    }
done:
    fclose(f);
    return found;
}
