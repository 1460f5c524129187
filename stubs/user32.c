/* Stand-in for the one call of Windows' user32.dll that the runtime makes on this system:
 * GetSystemMetrics for SysUtils' start-up (SysLocale.MiddleEast and FarEast). Built as libuser32.so
 * beside RRocket.exe (Mono finds user32.dll by that name); it answers from the locale (LC_ALL, LC_CTYPE, LANG).
 * Build: gcc -shared -fPIC -O2 -o libuser32.so stubs/user32.c */
#include <stdlib.h>
#include <string.h>

#define SM_DBCSENABLED 42
#define SM_MIDEASTENABLED 74

static int locale_is(const char **langs)
{
	const char *l = getenv("LC_ALL");
	if (!l || !*l) l = getenv("LC_CTYPE");
	if (!l || !*l) l = getenv("LANG");
	for (; l && *langs; langs++)
		if (strncmp(l, *langs, 2) == 0) return 1;
	return 0;
}

int GetSystemMetrics(int nIndex)
{
	static const char *fareast[] = { "ja", "zh", "ko", 0 }, *mideast[] = { "ar", "he", "fa", "ur", 0 };
	if (nIndex == SM_DBCSENABLED) return locale_is(fareast);
	if (nIndex == SM_MIDEASTENABLED) return locale_is(mideast);
	return 0;
}
