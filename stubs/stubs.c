/* Stand-ins for Windows' kernel32.dll (debug output) and the player control rspmp3ocx1.dll (no window; video size by ffprobe) */
#include <stdio.h>

void OutputDebugString(const char *s)
{
	fprintf(stderr, "%s\n", s);
}
