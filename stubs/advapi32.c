/* Stand-in for the Windows registry (advapi32.dll), which Linux lacks. Build it beside RRocket.exe with
     gcc -shared -fPIC -O2 -o libadvapi32.so stubs/advapi32.c
   and Mono finds "advapi32.dll" as libadvapi32.so. It does only the calls that config.TConfig makes through
   Elrevia.Vcl.TRegistry (src/MVC/Platform/Windows_.cs): RegOpenKeyEx, RegCreateKeyEx, RegQueryValueEx,
   RegSetValueEx, RegFlushKey, RegCloseKey. Keys are folders: $HOME/.rrocket-registry/<root key name>/<key path,
   \ as />; each value is a file in its key's folder, named as the value ("@" for the default value), holding its
   type (4 bytes, machine order) then its data, written at once, so a value set at one start is read at the next.
   Strings come as UTF-8 (CharSet Ansi/Auto under Mono); handles are pointer-sized: the predefined roots have their
   Win32 values (HKEY_CURRENT_USER = 0x80000001), opened keys are 1..MAX_KEYS, slots of a small table. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_TOO_MANY_OPEN_FILES 4
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_FILENAME_EXCED_RANGE 206
#define ERROR_MORE_DATA 234
#define REG_CREATED_NEW_KEY 1
#define REG_OPENED_EXISTING_KEY 2
#define MAX_KEYS 64
#define PATH_LEN 4096

static const char *roots[] = { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS",
	"HKEY_PERFORMANCE_DATA", "HKEY_CURRENT_CONFIG", "HKEY_DYN_DATA" };
static char *keys[MAX_KEYS]; /* folder of each open key; its handle is its index + 1 */

/* Folder of key handle h (a root, its value taken sign- or zero-extended, or an open key) into buf; NULL if h
   is no key. */
static const char *key_dir(intptr_t h, char *buf)
{
	uint32_t r = (uint32_t)h - 0x80000000u;
	const char *home = getenv("HOME");
	if ((uintptr_t)h - 1 < MAX_KEYS)
		return keys[h - 1];
	if (r >= sizeof roots / sizeof *roots || ((int64_t)h >> 32 != 0 && (int64_t)h >> 32 != -1))
		return NULL;
	snprintf(buf, PATH_LEN, "%s/.rrocket-registry/%s", home ? home : ".", roots[r]);
	return buf;
}

/* Folder of sub-key sub (parts split by \, empty parts skipped) under key h into out; with made != NULL the
   missing folders are created and *made tells whether the last one was new. */
static int sub_dir(intptr_t h, const char *sub, char *out, int *made)
{
	char buf[PATH_LEN];
	const char *d = key_dir(h, buf), *p = sub ? sub : "", *e;
	size_t len, base, k;
	struct stat st;
	if (!d)
		return ERROR_INVALID_HANDLE;
	base = len = strlen(d);
	memcpy(out, d, len + 1);
	for (; *p; p += k + (e != NULL)) {
		e = strchr(p, '\\');
		k = e ? (size_t)(e - p) : strlen(p);
		if (!k)
			continue;
		if (len + k + 2 > PATH_LEN)
			return ERROR_FILENAME_EXCED_RANGE;
		out[len++] = '/';
		memcpy(out + len, p, k);
		out[len += k] = 0;
	}
	if (made)
		for (char *s = out + 1;; s++)
			if (*s == '/' || !*s) {
				char c = *s;
				int r;
				*s = 0;
				r = mkdir(out, 0700);
				*s = c;
				if (r && errno != EEXIST)
					return ERROR_ACCESS_DENIED;
				if (!c) {
					*made = r == 0;
					break;
				}
			}
	if (len == base && !made) /* an empty sub-key opens the key itself */
		return ERROR_SUCCESS;
	return stat(out, &st) || !S_ISDIR(st.st_mode) ? ERROR_FILE_NOT_FOUND : ERROR_SUCCESS;
}

/* Puts folder dir into a free slot of the table and its handle into *res. */
static int new_key(const char *dir, intptr_t *res)
{
	for (int i = 0; i < MAX_KEYS; i++)
		if (!keys[i]) {
			keys[i] = strdup(dir);
			*res = i + 1;
			return ERROR_SUCCESS;
		}
	return ERROR_TOO_MANY_OPEN_FILES;
}

/* File of value name (NULL or "" is the default value, "@") in key h into out. */
static int value_file(intptr_t h, const char *name, char *out)
{
	char buf[PATH_LEN];
	const char *d = key_dir(h, buf);
	if (!d)
		return ERROR_INVALID_HANDLE;
	if (snprintf(out, PATH_LEN, "%s/%s", d, name && *name ? name : "@") >= PATH_LEN)
		return ERROR_FILENAME_EXCED_RANGE;
	return ERROR_SUCCESS;
}

int RegOpenKeyEx(intptr_t hKey, const char *lpSubKey, uint32_t ulOptions, uint32_t samDesired, intptr_t *phkResult)
{
	char dir[PATH_LEN];
	int e = sub_dir(hKey, lpSubKey, dir, NULL);
	return e ? e : new_key(dir, phkResult);
}

int RegCreateKeyEx(intptr_t hKey, const char *lpSubKey, uint32_t Reserved, char *lpClass, uint32_t dwOptions,
	uint32_t samDesired, void *lpSecurityAttributes, intptr_t *phkResult, uint32_t *lpdwDisposition)
{
	char dir[PATH_LEN];
	int made = 0, e = sub_dir(hKey, lpSubKey, dir, &made);
	if (!e && lpdwDisposition)
		*lpdwDisposition = made ? REG_CREATED_NEW_KEY : REG_OPENED_EXISTING_KEY;
	return e ? e : new_key(dir, phkResult);
}

/* With lpData NULL only the type and size are given; a buffer smaller than the data gives ERROR_MORE_DATA and
   the size needed. */
int RegQueryValueEx(intptr_t hKey, const char *lpValueName, uint32_t *lpReserved, uint32_t *lpType,
	uint8_t *lpData, uint32_t *lpcbData)
{
	char path[PATH_LEN];
	uint32_t type, size;
	FILE *f;
	int e = value_file(hKey, lpValueName, path);
	if (e)
		return e;
	if (!(f = fopen(path, "rb")))
		return ERROR_FILE_NOT_FOUND;
	if (fread(&type, 4, 1, f) != 1 || fseek(f, 0, SEEK_END)) { /* also a folder (a sub-key) of that name */
		fclose(f);
		return ERROR_FILE_NOT_FOUND;
	}
	size = (uint32_t)ftell(f) - 4;
	fseek(f, 4, SEEK_SET);
	if (lpType)
		*lpType = type;
	if (lpData && lpcbData && *lpcbData < size)
		e = ERROR_MORE_DATA;
	else if (lpData && fread(lpData, 1, size, f) != size)
		e = ERROR_ACCESS_DENIED;
	if (lpcbData)
		*lpcbData = size;
	fclose(f);
	return e;
}

int RegSetValueEx(intptr_t hKey, const char *lpValueName, uint32_t Reserved, uint32_t dwType,
	const uint8_t *lpData, uint32_t cbData)
{
	char path[PATH_LEN];
	FILE *f;
	int e = value_file(hKey, lpValueName, path);
	if (e)
		return e;
	if (!(f = fopen(path, "wb")))
		return ERROR_ACCESS_DENIED;
	e = fwrite(&dwType, 4, 1, f) != 1 || (cbData && fwrite(lpData, 1, cbData, f) != cbData);
	return fclose(f) || e ? ERROR_ACCESS_DENIED : ERROR_SUCCESS;
}

/* RegSetValueEx has already written each value to its file: nothing is held back. */
int RegFlushKey(intptr_t hKey)
{
	char buf[PATH_LEN];
	return key_dir(hKey, buf) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}

int RegCloseKey(intptr_t hKey)
{
	char buf[PATH_LEN];
	if (!key_dir(hKey, buf))
		return ERROR_INVALID_HANDLE;
	if ((uintptr_t)hKey - 1 < MAX_KEYS) {
		free(keys[hKey - 1]);
		keys[hKey - 1] = NULL;
	}
	return ERROR_SUCCESS;
}
