/* Stand-in for the Windows CE registry calls of CoreDLL.DLL that Ultra.Version and Ultra.Registry.WinRegCE make.
 * Not the OS: the registry is held in memory for the life of the process; key and value names compare without regard to case. */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define REG_SZ 1

/* One list holds the keys, each under its hive, and the values, each under its key. */
typedef struct Entry
{
	void *pParent;
	char *szName;
	unsigned int nType;
	int cbData;
	void *pData;
	struct Entry *pNext;
} Entry;

static Entry *pEntries;

static Entry *Find(void *pParent, const char *szName)
{
	Entry *p;

	for (p = pEntries; p != NULL; p = p->pNext)
		if (p->pParent == pParent && strcasecmp(p->szName, szName) == 0)
			break;
	return p;
}

static Entry *Add(void *pParent, const char *szName)
{
	Entry *p = calloc(1, sizeof *p);

	p->pParent = pParent;
	p->szName = strdup(szName);
	p->pNext = pEntries;
	pEntries = p;
	return p;
}

int RegCreateKeyEx(void *hKey, const char *lpSubKey, int Reserved, const char *lpClass, int dwOptions,
	int samDesired, void *lpSecurityAttributes, Entry **phkResult, int *lpdwDisposition)
{
	Entry *p = Find(hKey, lpSubKey);

	*lpdwDisposition = p != NULL ? 2 : 1;
	*phkResult = p != NULL ? p : Add(hKey, lpSubKey);
	return 0;
}

int RegCloseKey(Entry *hKey)
{
	return 0;
}

int RegSetValueEx(Entry *hKey, const char *lpValueName, int Reserved, unsigned int dwType, const void *lpData, int cbData)
{
	Entry *p = Find(hKey, lpValueName);

	if (p == NULL)
		p = Add(hKey, lpValueName);
	if (dwType == REG_SZ)
		cbData = strlen(lpData) + 1;
	free(p->pData);
	p->pData = malloc(cbData);
	memcpy(p->pData, lpData, cbData);
	p->cbData = cbData;
	p->nType = dwType;
	return 0;
}

int RegQueryValueEx(Entry *hKey, const char *lpValueName, int Reserved, unsigned int *lpType, void *lpData, int *lpcbData)
{
	Entry *p = Find(hKey, lpValueName);

	if (p == NULL)
		return ERROR_FILE_NOT_FOUND;
	*lpType = p->nType;
	if (*lpcbData < p->cbData)
	{
		*lpcbData = p->cbData;
		return ERROR_MORE_DATA;
	}
	memcpy(lpData, p->pData, p->cbData);
	*lpcbData = p->cbData;
	return 0;
}
