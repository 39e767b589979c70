/* Stand-in for kernel32: the two calls that src/IniOperator.cs imports, so that the library
   runs off Windows. The INI work is handed on to WinPR's IniFile API (libwinpr2-dev). */
#include <stdlib.h>
#include <string.h>
#include <winpr/ini.h>

/* Windows takes '\' as a folder separator too. */
static char *unix_path(const char *file)
{
	char *path = strdup(file), *p;
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	return path;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
	char *path = unix_path(file);
	wIniFile *ini = IniFile_New();
	const char *val = IniFile_ReadFile(ini, path) < 0 ? NULL
	                  : IniFile_GetKeyValueString(ini, section, key);
	size_t n;
	if (!val)
		val = def;
	n = strlen(val);
	if (n >= (size_t)size)
		n = size - 1;
	memcpy(ret, val, n);
	ret[n] = '\0';
	IniFile_Free(ini);
	free(path);
	return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
	char *path = unix_path(file);
	wIniFile *ini = IniFile_New();
	long ok;
	IniFile_ReadFile(ini, path);
	ok = IniFile_SetKeyValueString(ini, section, key, val) >= 0
	     && IniFile_WriteFile(ini, path) >= 0;
	IniFile_Free(ini);
	free(path);
	return ok;
}
