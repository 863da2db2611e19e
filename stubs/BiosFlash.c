/*
 * Stand-in for the vendor's BiosFlash.dll, the flash-ROM driver (a device), built as
 * libBiosFlash.so for Mono's DllImport("BiosFlash.dll"). It is not the driver: a file plays
 * the chip. BIOSFLASH_ROM names it (default flash.rom in the current folder); a missing one is
 * created as an erased 512 KiB chip. The secure string is kept beside it, in its name plus
 * ".id". BIOSFLASH_VENDOR sets the vendor code the board reports (default 0). It sends no
 * window messages, and the serial-number check always refuses.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERASED_CHIP_SIZE (512L * 1024L)
#define SECURE_STRING_MAX 255

/* The flash_area bits, the bit numbers of epConsole's FlashBlock. */
#define AREA_BOOT 1
#define AREA_DMI_ESCD 2
#define AREA_MAIN 4

static unsigned char *image;
static long image_length;

static const char *chip_path(void)
{
    const char *path = getenv("BIOSFLASH_ROM");
    return (path && *path) ? path : "flash.rom";
}

static long chip_size(void)
{
    FILE *chip = fopen(chip_path(), "rb");
    long size = -1;
    if (chip) {
        if (fseek(chip, 0, SEEK_END) == 0)
            size = ftell(chip);
        fclose(chip);
    }
    return size;
}

/* The callers pass paths as NUL-terminated UTF-16LE; the file system wants UTF-8. */
static char *utf16_path(const uint16_t *wide)
{
    size_t n = 0;
    while (wide[n])
        n++;
    char *path = malloc(n * 3 + 1), *out = path;
    if (!path)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = wide[i];
        if (c >= 0xD800 && c < 0xDC00 && wide[i + 1] >= 0xDC00 && wide[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (wide[++i] - 0xDC00);
        if (c < 0x80) {
            *out++ = (char)c;
        } else if (c < 0x800) {
            *out++ = (char)(0xC0 | c >> 6);
            *out++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *out++ = (char)(0xE0 | c >> 12);
            *out++ = (char)(0x80 | (c >> 6 & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        } else {
            *out++ = (char)(0xF0 | c >> 18);
            *out++ = (char)(0x80 | (c >> 12 & 0x3F));
            *out++ = (char)(0x80 | (c >> 6 & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *out = 0;
    return path;
}

static char *secure_path(void)
{
    const char *chip = chip_path();
    char *path = malloc(strlen(chip) + 4);
    if (path)
        strcat(strcpy(path, chip), ".id");
    return path;
}

int EPF_InitializeOpen(unsigned char *extend_info)
{
    (void)extend_info;
    if (chip_size() >= 0)
        return 1;
    FILE *chip = fopen(chip_path(), "wb");
    if (!chip)
        return 0;
    for (long i = 0; i < ERASED_CHIP_SIZE; i++)
        fputc(0xFF, chip);
    return fclose(chip) == 0;
}

int EPF_InitializeClose(void)
{
    free(image);
    image = NULL;
    image_length = 0;
    return 1;
}

int EPF_GetBiosInformation(uint32_t *vendor, char *build_date, char *rom_type, char *rom_id, char *bios_version)
{
    const char *code = getenv("BIOSFLASH_VENDOR");
    *vendor = code ? (uint32_t)strtoul(code, NULL, 0) : 0;
    strcpy(build_date, "12/14/2026");
    strcpy(rom_type, "Stand-in board");
    strcpy(rom_id, "Stand-in flash ROM (file)");
    strcpy(bios_version, "V0.00 stand-in");
    return 1;
}

/* Loads the image and sums its bytes; the image check passes only for a chip-sized file. The
 * bytes stay loaded when the check fails, so a forced write can use them. */
int EPF_LoadFile2BufAndGetFileCheckSum(const uint16_t *file_path, uint32_t *file_check_sum)
{
    char *path = utf16_path(file_path);
    FILE *file = path ? fopen(path, "rb") : NULL;
    free(path);
    if (!file)
        return 0;
    unsigned char *data = NULL;
    long length = 0;
    if (fseek(file, 0, SEEK_END) == 0 && (length = ftell(file)) >= 0 && fseek(file, 0, SEEK_SET) == 0)
        data = malloc(length ? length : 1);
    if (!data || (long)fread(data, 1, length, file) != length) {
        free(data);
        fclose(file);
        return 0;
    }
    fclose(file);
    free(image);
    image = data;
    image_length = length;
    uint32_t sum = 0;
    for (long i = 0; i < length; i++)
        sum += data[i];
    *file_check_sum = sum;
    return length == chip_size();
}

/* Main is the chip's first 3/4, DMI/ESCD the next 1/8 and boot the last 1/8. */
int EPF_SaveBinFileAsFlashRom(void *hwnd, int msg, int flash_area)
{
    (void)hwnd;
    (void)msg;
    long size = chip_size();
    if (!image || size < 0)
        return 0;
    long starts[] = { 0, size / 4 * 3, size / 8 * 7, size };
    int areas[] = { AREA_MAIN, AREA_DMI_ESCD, AREA_BOOT };
    FILE *chip = fopen(chip_path(), "r+b");
    if (!chip)
        return 0;
    int ok = 1;
    for (int i = 0; i < 3; i++) {
        long end = starts[i + 1] < image_length ? starts[i + 1] : image_length;
        if (!(flash_area & areas[i]) || starts[i] >= end)
            continue;
        ok &= fseek(chip, starts[i], SEEK_SET) == 0
              && (long)fwrite(image + starts[i], 1, end - starts[i], chip) == end - starts[i];
    }
    return (fclose(chip) == 0) && ok;
}

int EPF_LoadProgAndSave2File(const uint16_t *file_path, void *hwnd, int msg)
{
    (void)hwnd;
    (void)msg;
    char *path = utf16_path(file_path);
    FILE *chip = fopen(chip_path(), "rb");
    FILE *file = (path && chip) ? fopen(path, "wb") : NULL;
    free(path);
    int ok = file != NULL, c;
    while (ok && (c = fgetc(chip)) != EOF)
        ok = fputc(c, file) != EOF;
    if (chip)
        fclose(chip);
    if (file)
        ok &= fclose(file) == 0;
    return ok;
}

int EPF_LoadCMOSDefault(void)
{
    printf("Stand-in driver: a board would load its BIOS defaults now.\n");
    fflush(stdout);
    return 1;
}

int EPF_RebootOS(void)
{
    printf("Stand-in driver: a board would reboot now; nothing is rebooted.\n");
    fflush(stdout);
    return 1;
}

/* The licence check: the stand-in accepts no serial number. */
int EPF_IsValidSN(const char *product_name, const char *serial_number)
{
    (void)product_name;
    (void)serial_number;
    return 0;
}

int EPF_GetSecureVendorIDData(char *secure_string, void *hwnd, int msg)
{
    (void)hwnd;
    (void)msg;
    char *path = secure_path();
    FILE *file = path ? fopen(path, "rb") : NULL;
    free(path);
    size_t length = file ? fread(secure_string, 1, SECURE_STRING_MAX, file) : 0;
    secure_string[length] = 0;
    if (file)
        fclose(file);
    return 1;
}

int EPF_SetSecureVendorIDData(const char *secure_string, void *hwnd, int msg)
{
    (void)hwnd;
    (void)msg;
    char *path = secure_path();
    FILE *file = path ? fopen(path, "wb") : NULL;
    free(path);
    if (!file)
        return 0;
    size_t length = strlen(secure_string);
    if (length > SECURE_STRING_MAX)
        length = SECURE_STRING_MAX;
    int ok = fwrite(secure_string, 1, length, file) == length;
    return (fclose(file) == 0) && ok;
}
