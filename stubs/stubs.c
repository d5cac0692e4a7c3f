/* Stand-ins for kernel32.dll and the player control rspmp3ocx1.dll */
#include <stdio.h>

static int width, height;

void OutputDebugString(char *s)
{
	fprintf(stderr, "%s\n", s);
}

int get_video_size_z(char *media_file_utf8_z, long, long, int, int, int, int, int *width_z, int *height_z)
{
	char command[4096];
	sprintf(command, "ffprobe -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"%s\"", media_file_utf8_z);
	FILE *p = popen(command, "r");
	width = height = 0;
	fscanf(p, "%d,%d", &width, &height);
	pclose(p);
	*width_z = width;
	*height_z = height;
	return !height;
}

int get_video_data(int *width_z, int *height_z, char *ratio_string_z, double *ratio_double_z)
{
	int d = height;
	if (!height)
		return 1;
	while (width % d || height % d)
		d--;
	*width_z = width;
	*height_z = height;
	sprintf(ratio_string_z, "%d:%d", width / d, height / d);
	*ratio_double_z = (double)width / height;
	return 0;
}

int unload_media_file_z(void)
{
	return width = height = 0;
}
