/* Replacement for the handheld's INI-file library PrivateINI.DLL, on Debian's libiniparser:
 * [szTag] sections of szKey=value lines in the file the caller names. */
#include <stdio.h>
#include <string.h>
#include <iniparser.h>

static dictionary *Load(const char *szFile)
{
	FILE *f = fopen(szFile, "r");

	if (f == NULL)
		return dictionary_new(0);
	fclose(f);
	return iniparser_load(szFile);
}

int PxrGetInt(const char *szTag, const char *szKey, int nDefault, int *pnReturn, const char *szFile)
{
	dictionary *d = Load(szFile);
	char szEntry[1024];

	snprintf(szEntry, sizeof szEntry, "%s:%s", szTag, szKey);
	*pnReturn = iniparser_getint(d, szEntry, nDefault);
	iniparser_freedict(d);
	return 1;
}

int PxrGetStr(const char *szTag, const char *szKey, const char *szDefault, char *szReturn, int nReturnLen, const char *szFile)
{
	dictionary *d = Load(szFile);
	char szEntry[1024];
	int nLen;

	snprintf(szEntry, sizeof szEntry, "%s:%s", szTag, szKey);
	snprintf(szReturn, nReturnLen, "%s", iniparser_getstring(d, szEntry, szDefault));
	nLen = strlen(szReturn);
	iniparser_freedict(d);
	return nLen;
}

int PxrWriteStr(const char *szTag, const char *szKey, const char *szValue, const char *szFile)
{
	dictionary *d = Load(szFile);
	char szEntry[1024];
	FILE *f;

	snprintf(szEntry, sizeof szEntry, "%s:%s", szTag, szKey);
	iniparser_set(d, szTag, NULL);
	iniparser_set(d, szEntry, szValue);
	f = fopen(szFile, "w");
	if (f != NULL)
	{
		iniparser_dump_ini(d, f);
		fclose(f);
	}
	iniparser_freedict(d);
	return f != NULL;
}

int PxrWriteInt(const char *szTag, const char *szKey, int nValue, const char *szFile)
{
	char szValue[16];

	snprintf(szValue, sizeof szValue, "%d", nValue);
	return PxrWriteStr(szTag, szKey, szValue, szFile);
}
