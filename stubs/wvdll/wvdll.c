/* STAND-IN: this file stands in for the capture board's native driver wvdll.dll, which can't be
 * had here. Built with gcc into libwvdll.so beside AFEval.exe, where Mono finds it for
 * DllImport("wvdll.dll"). It holds only the exports that wvdll.cs calls, and answers from the
 * folder that the environment variable WV5_HARDWARE names:
 *   boards.txt     a line per capture board: its name, then ";" and the name of each DUT board
 *   cypress.eeprom the 256 bytes of the capture board's EEPROM
 *   dut.eeprom     the 256 bytes of the DUT board's EEPROM
 *   capture.txt    whitespace-separated integer samples, repeated to fill a capture
 * A call on a board or DUT that isn't there fails, and WvBoardReadLastError gives its reason. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char last_error[256] = "";
static int capture_started = 0;

static unsigned char fail(const char *reason)
{
    snprintf(last_error, sizeof last_error, "%s", reason);
    return 0;
}

static FILE *open_hardware_file(const char *name, const char *mode)
{
    char path[4096];
    const char *folder = getenv("WV5_HARDWARE");
    if (folder == NULL || folder[0] == '\0')
        return NULL;
    snprintf(path, sizeof path, "%s/%s", folder, name);
    return fopen(path, mode);
}

/* The number of DUT boards on capture board `board`, or -1 when that board isn't there. */
static int dut_count(int board)
{
    char line[1024];
    int index = 0, result = -1;
    FILE *f = open_hardware_file("boards.txt", "r");
    if (f == NULL)
        return -1;
    while (fgets(line, sizeof line, f) != NULL) {
        char *field, *rest = line;
        line[strcspn(line, "\r\n")] = '\0';
        if (strspn(line, " \t") == strlen(line))
            continue;
        if (index++ != board)
            continue;
        result = 0;
        strsep(&rest, ";");
        while ((field = strsep(&rest, ";")) != NULL)
            if (strspn(field, " \t") != strlen(field))
                result++;
        break;
    }
    fclose(f);
    return result;
}

static int board_count(void)
{
    int count = 0;
    while (dut_count(count) >= 0)
        count++;
    return count;
}

static unsigned char check_board(int board)
{
    if (board < 0 || dut_count(board) < 0)
        return fail("Capture board not found.");
    return 1;
}

static unsigned char check_dut(int board, int dut)
{
    if (!check_board(board))
        return 0;
    if (dut < 0 || dut >= dut_count(board))
        return fail("DUT board not found.");
    return 1;
}

static unsigned char read_eeprom(const char *name, unsigned char *stream, int size)
{
    FILE *f = open_hardware_file(name, "rb");
    size_t got;
    if (f == NULL)
        return fail("EEPROM could not be read.");
    memset(stream, 0, size > 0 ? (size_t)size : 0);
    got = fread(stream, 1, size > 0 ? (size_t)size : 0, f);
    fclose(f);
    if (got == 0)
        return fail("EEPROM is empty.");
    return 1;
}

unsigned char WvDebugModuleModifyAll(int enable)
{
    (void)enable;
    return 1;
}

unsigned char WvBoardEnum(int *pBoardCount, void *pBoardNameArray, void *pDllVersion)
{
    (void)pBoardNameArray;
    (void)pDllVersion;
    *pBoardCount = board_count();
    if (*pBoardCount == 0)
        return fail("No capture board attached.");
    return 1;
}

unsigned char WvBoardOpen(int boardIndex, const char *codeFile, int *pCypressDeviceVersion, void *pFirmwareVersion)
{
    (void)codeFile;
    (void)pCypressDeviceVersion;
    (void)pFirmwareVersion;
    return check_board(boardIndex);
}

unsigned char WvBoardClose(int boardIndex)
{
    return check_board(boardIndex);
}

unsigned char WvShutdown(void)
{
    capture_started = 0;
    return 1;
}

unsigned char WvBoardDUTEnum(int boardIndex, int *pDUTCount, void *pDUTNameArray)
{
    (void)pDUTNameArray;
    if (!check_board(boardIndex))
        return 0;
    *pDUTCount = dut_count(boardIndex);
    return 1;
}

unsigned char WvBoardLoadFPGA(int boardIndex, int dutIndex, const char *fpgaFile, void *pFPGAVersion)
{
    (void)fpgaFile;
    (void)pFPGAVersion;
    return check_dut(boardIndex, dutIndex);
}

unsigned char WvBoardReadCypressEEPROM(int boardIndex, unsigned char *pStream, int streamSize)
{
    if (!check_board(boardIndex))
        return 0;
    return read_eeprom("cypress.eeprom", pStream, streamSize);
}

unsigned char WvBoardReadDUTEEPROM(int boardIndex, int dutIndex, unsigned char *pStream, int streamSize)
{
    if (!check_dut(boardIndex, dutIndex))
        return 0;
    return read_eeprom("dut.eeprom", pStream, streamSize);
}

unsigned char WvBoardReadDUTInfo(int boardIndex, int dutIndex, void *pDUTInfo, void *pDutVersion)
{
    (void)pDUTInfo;
    (void)pDutVersion;
    return check_dut(boardIndex, dutIndex);
}

unsigned char WvBoardWriteCaptureStart(int boardIndex, int dutIndex, void *pData)
{
    (void)pData;
    if (!check_dut(boardIndex, dutIndex))
        return 0;
    capture_started = 1;
    return 1;
}

unsigned char WvBoardReadCaptureData(int boardIndex, int dutIndex, int *pData, int dataSize, int *pDataValid)
{
    int count = 0, sample, i;
    int *samples = NULL;
    FILE *f;
    *pDataValid = 0;
    if (!check_dut(boardIndex, dutIndex))
        return 0;
    if (!capture_started)
        return fail("No capture was started.");
    f = open_hardware_file("capture.txt", "r");
    if (f == NULL)
        return fail("No capture data.");
    while (fscanf(f, "%d", &sample) == 1) {
        int *grown = realloc(samples, (count + 1) * sizeof *samples);
        if (grown == NULL)
            break;
        samples = grown;
        samples[count++] = sample;
    }
    fclose(f);
    if (count == 0) {
        free(samples);
        return fail("No capture data.");
    }
    for (i = 0; i < dataSize / (int)sizeof *pData; i++)
        pData[i] = samples[i % count];
    free(samples);
    *pDataValid = 1;
    return 1;
}

unsigned char WvBoardWriteCaptureEnd(int boardIndex, int dutIndex)
{
    if (!check_dut(boardIndex, dutIndex))
        return 0;
    capture_started = 0;
    return 1;
}

unsigned char WvBoardReadLastError(int boardIndex, char **pMsg)
{
    (void)boardIndex;
    *pMsg = strdup(last_error);
    return 1;
}
