/* Stand-in for the Windows CE registry calls of CoreDLL.DLL that Ultra.Version and Ultra.Registry.WinRegCE make.
 * Not the OS: the registry is held in memory for the life of the process; key and value names compare without regard to case. */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define REG_SZ 1

typedef struct Key
{
	void *hHive;
	char *szName;
	struct Key *pNext;
} Key;

typedef struct Value
{
	Key *pKey;
	char *szName;
	unsigned int nType;
	int cbData;
	unsigned char *pData;
	struct Value *pNext;
} Value;

static Key *pKeys;
static Value *pValues;

int RegCreateKeyEx(void *hKey, const char *lpSubKey, int Reserved, const char *lpClass, int dwOptions,
	int samDesired, void *lpSecurityAttributes, Key **phkResult, int *lpdwDisposition)
{
	Key *p;

	for (p = pKeys; p != NULL; p = p->pNext)
		if (p->hHive == hKey && strcasecmp(p->szName, lpSubKey) == 0)
			break;
	*lpdwDisposition = p != NULL ? 2 : 1;
	if (p == NULL)
	{
		p = calloc(1, sizeof *p);
		p->hHive = hKey;
		p->szName = strdup(lpSubKey);
		p->pNext = pKeys;
		pKeys = p;
	}
	*phkResult = p;
	return 0;
}

int RegCloseKey(Key *hKey)
{
	return 0;
}

static Value *Find(Key *hKey, const char *lpValueName)
{
	Value *p;

	for (p = pValues; p != NULL; p = p->pNext)
		if (p->pKey == hKey && strcasecmp(p->szName, lpValueName) == 0)
			break;
	return p;
}

int RegSetValueEx(Key *hKey, const char *lpValueName, int Reserved, unsigned int dwType, const void *lpData, int cbData)
{
	Value *p = Find(hKey, lpValueName);

	if (p == NULL)
	{
		p = calloc(1, sizeof *p);
		p->pKey = hKey;
		p->szName = strdup(lpValueName);
		p->pNext = pValues;
		pValues = p;
	}
	if (dwType == REG_SZ)
		cbData = strlen(lpData) + 1;
	free(p->pData);
	p->pData = malloc(cbData);
	memcpy(p->pData, lpData, cbData);
	p->cbData = cbData;
	p->nType = dwType;
	return 0;
}

int RegQueryValueEx(Key *hKey, const char *lpValueName, int Reserved, unsigned int *lpType, void *lpData, int *lpcbData)
{
	Value *p = Find(hKey, lpValueName);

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
