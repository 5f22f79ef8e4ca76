/* The stand-ins' log: one line per call, appended to the file named by LOGIGAMER_STUB_LOG
 * (standard error when unset), so a run can be checked afterwards. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

static void stub_log(const char *format, ...)
{
	const char *path = getenv("LOGIGAMER_STUB_LOG");
	FILE *f = path ? fopen(path, "a") : stderr;
	va_list ap;
	if (!f)
		return;
	va_start(ap, format);
	vfprintf(f, format, ap);
	va_end(ap);
	fputc('\n', f);
	if (f != stderr)
		fclose(f);
}
