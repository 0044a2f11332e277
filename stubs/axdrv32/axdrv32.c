/*
 * Stand-in for Advantech's axDrv32.dll, the Windows driver of the PCL-10410 (Ax10410) I/O board, which can't be had
 * here. Mono maps axDrv32.dll to libaxDrv32.so (Mivatix.dll.config). It keeps the outputs written to it and returns
 * the analog inputs read from a state file: the file named by the environment variable AXDRV_STATE (default
 * "axdrv.state" in the working directory), three text lines
 *     AI <ch0> ... <ch7>     analog inputs in volts; set these before Initialize, or at any time
 *     AO <ch0> <ch1>         analog outputs, written back by the stub
 *     DO <bits>              digital output port 0 as a number, bit n = channel n, written back by the stub
 * Every DMA status poll reports the other half-buffer as active, and every raw-to-real conversion fills the buffer
 * with the AI values, interleaved channel 0..7.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

typedef struct { int16_t sChan; int16_t sData; int16_t sMask; int32_t hWnd; } DOPARM;
typedef struct { int16_t sChan; float fData; int32_t hWnd; } AOPARM;
typedef struct { int32_t hDevice; int32_t hWnd; } DMAINIT;
typedef struct { int32_t hDevice; int32_t dwConvNo; int16_t sMode; int16_t sGainCode; void *wBuf1; void *wBuf2;
                 int16_t sTrg; int16_t sDiv1; int16_t sDiv2; int16_t sStartCh; int16_t sStopCh; int32_t hWnd; } DMASTART;
typedef struct { int32_t hDevice; int32_t dwCurCount; int16_t wActBuf; int32_t hWnd; } DMASTS;
typedef struct { int16_t sGainCode; void *wRawBuf; float *fRealBuf; int32_t dwTotNo; int32_t hWnd; } RAWTOREAL;
typedef struct { int32_t hDevice; int16_t wTrg; int32_t hWnd; } DMAEND;

static float ai[8], ao[2];
static int dout;
static int16_t actBuf = 1;

static const char *path(void)
{
    const char *p = getenv("AXDRV_STATE");
    return p ? p : "axdrv.state";
}

static void load(void)
{
    FILE *f = fopen(path(), "r");
    if (!f) return;
    fscanf(f, " AI %f %f %f %f %f %f %f %f", &ai[0], &ai[1], &ai[2], &ai[3], &ai[4], &ai[5], &ai[6], &ai[7]);
    fclose(f);
}

static int16_t save(void)
{
    FILE *f = fopen(path(), "w");
    if (!f) return 1;
    fprintf(f, "AI %g %g %g %g %g %g %g %g\nAO %g %g\nDO %d\n", ai[0], ai[1], ai[2], ai[3], ai[4], ai[5], ai[6], ai[7],
            ao[0], ao[1], dout);
    fclose(f);
    return 0;
}

int16_t axInitialize(const char *iniFile) { load(); return 0; }
int16_t axTerminate(void) { return 0; }
int16_t axDMAInit(int16_t dev, DMAINIT *p) { p->hDevice = 1; return 0; }
int16_t axDMAStart(int16_t dev, DMASTART *p) { return 0; }
int16_t axDMAEnd(int16_t dev, DMAEND *p) { return 0; }

int16_t axDigitalOutput(int16_t dev, DOPARM *p)
{
    load();
    dout = (dout & ~p->sMask) | (p->sData & p->sMask);
    return save();
}

int16_t axDAOutput(int16_t dev, AOPARM *p)
{
    if (p->sChan < 0 || p->sChan > 1) return 1;
    load();
    ao[p->sChan] = p->fData;
    return save();
}

int16_t axDMAGetStatus(int16_t dev, DMASTS *p)
{
    actBuf = actBuf == 1 ? 2 : 1;
    p->wActBuf = actBuf;
    return 0;
}

int16_t axRawToReal(int16_t dev, RAWTOREAL *p)
{
    load();
    for (int i = 0; i < p->dwTotNo; i++)
        p->fRealBuf[i] = ai[i % 8];
    return 0;
}
