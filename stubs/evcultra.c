/* Stand-in for the handheld's device library evcUltra.dll / evcultra.dll (printer, scanner, keypad).
 * Not the device: it keeps the device's settings in memory for the life of the process.
 * ULTRA_SCANS names a text file of barcodes, one a line, that Trigger reads in turn;
 * ULTRA_PRINTER names the file printed bytes are appended to (standard output when unset);
 * ULTRA_BATTERY is the battery level (100 when unset). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Symbology settings: the int fields of each C# struct, in order, with their start values. */
#define SYMBOLOGY(name, n, ...) static int r##name[n] = { __VA_ARGS__ }; \
	void Get##name(int *p) { memcpy(p, r##name, sizeof r##name); } \
	void Set##name(const int *p) { memcpy(r##name, p, sizeof r##name); }

SYMBOLOGY(UPCEAN, 20, 1, 1, 0, 0, 1, 0, 2, 10, 0, 0, 0, 2, 3, 3, 0, 0, 0, 0, 1, 0)
SYMBOLOGY(Code39, 10, 0)
SYMBOLOGY(Code128, 3, 0, 1, 0)
SYMBOLOGY(Code93, 4, 0, 0, 0xFE, 0xFE)
SYMBOLOGY(I2of5, 7, 0, 0, 0xFE, 0xFE)
SYMBOLOGY(D2of5, 4, 0)
SYMBOLOGY(Codabar, 6, 0)
SYMBOLOGY(MSI, 7, 0)
SYMBOLOGY(RSS, 4, 0)
SYMBOLOGY(PDF417, 1, 0)

void DisableAllCodes(void)
{
	memset(rUPCEAN, 0, 6 * sizeof(int));
	memset(rRSS, 0, 3 * sizeof(int));
	rCode39[0] = rCode128[0] = rCode93[0] = rI2of5[0] = rD2of5[0] = rCodabar[0] = rMSI[0] = rPDF417[0] = 0;
}

void CommitChanges(void)
{
}

/* General settings */
static int nDataMode = 1, nTriggerMode = 1, nScanMode = 1, fSendScanStatus, nTimeout, nAimDuration, nLinearSecurity, nBDirRedundancy;
static char szPreamble[21], szPostamble[21], szGoodScanWAVFile[256], szNoReadWAVFile[256];

void SetGeneralEx(int nData, int nTrigger, int nScan, int fStatus, const char *szPre, const char *szPost,
	int nTime, int nAim, int nSecurity, int nRedundancy, const char *szGood, const char *szNoRead)
{
	nDataMode = nData; nTriggerMode = nTrigger; nScanMode = nScan; fSendScanStatus = fStatus;
	nTimeout = nTime; nAimDuration = nAim; nLinearSecurity = nSecurity; nBDirRedundancy = nRedundancy;
	snprintf(szPreamble, sizeof szPreamble, "%s", szPre);
	snprintf(szPostamble, sizeof szPostamble, "%s", szPost);
	snprintf(szGoodScanWAVFile, sizeof szGoodScanWAVFile, "%s", szGood);
	snprintf(szNoReadWAVFile, sizeof szNoReadWAVFile, "%s", szNoRead);
}

void GetGeneralEx(int *pnData, int *pnTrigger, int *pnScan, int *pfStatus, char *szPre, char *szPost,
	int *pnTime, int *pnAim, int *pnSecurity, int *pnRedundancy, char *szGood, char *szNoRead)
{
	*pnData = nDataMode; *pnTrigger = nTriggerMode; *pnScan = nScanMode; *pfStatus = fSendScanStatus;
	*pnTime = nTimeout; *pnAim = nAimDuration; *pnSecurity = nLinearSecurity; *pnRedundancy = nBDirRedundancy;
	strcpy(szPre, szPreamble);
	strcpy(szPost, szPostamble);
	strcpy(szGood, szGoodScanWAVFile);
	strcpy(szNoRead, szNoReadWAVFile);
}

void SetScannerMode(int nMode) { nScanMode = nMode; }
int GetScannerMode(void) { return nScanMode; }
void SetTriggerMode(int nMode) { nTriggerMode = nMode; }
int GetTriggerMode(void) { return nTriggerMode; }

/* Scanning */
static int fScanning = 1;
static char szScansFile[4096];
static FILE *pScans;
static char szPending[1024];
static int fPending;

void EnableScanning(void) { fScanning = 1; }
void DisableScanning(void) { fScanning = 0; }

void Trigger(void)
{
	const char *szFile = getenv("ULTRA_SCANS");
	char szLine[512];

	if (!fScanning || szFile == NULL)
		return;
	if (pScans == NULL || strcmp(szFile, szScansFile) != 0)
	{
		if (pScans != NULL)
			fclose(pScans);
		snprintf(szScansFile, sizeof szScansFile, "%s", szFile);
		pScans = fopen(szFile, "r");
	}
	if (pScans == NULL || fgets(szLine, sizeof szLine, pScans) == NULL)
		return;
	szLine[strcspn(szLine, "\r\n")] = 0;
	snprintf(szPending, sizeof szPending, "%s%s%s", szPreamble, szLine, szPostamble);
	fPending = 1;
}

int GetScannerData(char *szData, int nSize, int *pnType, unsigned int nTimeout)
{
	int nLen;

	if (!fPending)
		return 0;
	snprintf(szData, nSize, "%s", szPending);
	nLen = strlen(szData);
	*pnType = 0;
	fPending = 0;
	return nLen;
}

/* Keypad */
static int nShiftMode = 1, fCfgMenuLocked;

int GetKeypadShiftMode(void) { return nShiftMode; }
void SetKeypadShiftMode(int nMode) { nShiftMode = nMode; }
void LockCfgMenu(int fLock) { fCfgMenuLocked = fLock; }

/* Printer */
static int nLastPrintStatus, nPrintStatus, nStockType = 1;

static void Paper(const void *pData, size_t nLen)
{
	const char *szFile = getenv("ULTRA_PRINTER");
	FILE *f = szFile ? fopen(szFile, "ab") : stdout;

	if (f == NULL)
		nLastPrintStatus = 1;
	else
	{
		nLastPrintStatus = fwrite(pData, 1, nLen, f) != nLen;
		nLastPrintStatus |= (f == stdout ? fflush(f) : fclose(f)) != 0;
	}
	if (nLastPrintStatus)
		nPrintStatus = nLastPrintStatus;
}

void PrintText(const char *pszText, int nLen) { Paper(pszText, nLen); }

int PrintFile(const char *szFileName)
{
	FILE *f = fopen(szFileName, "rb");
	char *pData = NULL;
	size_t nLen = 0, n = 4096;

	while (f != NULL && n == 4096)
	{
		pData = realloc(pData, nLen + 4096);
		n = fread(pData + nLen, 1, 4096, f);
		nLen += n;
	}
	if (f == NULL || ferror(f))
		nLastPrintStatus = nPrintStatus = 1;
	else
		Paper(pData, nLen);
	if (f != NULL)
		fclose(f);
	free(pData);
	return nLastPrintStatus;
}

int LastPrintStatus(void) { return nLastPrintStatus; }
int GetStatus(void) { return nPrintStatus; }
void ClearError(void) { nPrintStatus = 0; }
void Feed(void) { Paper("\n", 1); }
void Calibrate(void) { }
int GetStockType(void) { return nStockType; }
int SetStockType(int nStock) { nStockType = nStock; return 0; }
int BlackMark(void) { return 0; }
int OnDemand(void) { return 0; }

int BatteryLevel(void)
{
	const char *szLevel = getenv("ULTRA_BATTERY");
	return szLevel ? atoi(szLevel) : 100;
}

int IsBatteryOKToPrint(void) { return BatteryLevel() > 10; }
