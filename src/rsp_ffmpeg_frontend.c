/* rsp_ffmpeg_frontend: the converter's native code: ffmpeg runs, settings, path and codec names */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int Convert(const char *ffmpeg_path, const char *input_file, const char *output_file, const char *output_format, const char *video_bitrate, const char *audio_bitrate, const char *video_codecz, const char *audio_codecz, const char *sample_rate, const char *channels, const char *frame_rate, const char *aspect_ratio, const char *frame_size, const char *additional, int enable_video, int enable_audio)
{
	const char *name[] = {"-f", "-b:v", "-b:a", "-vcodec", "-acodec", "-ar", "-ac", "-r", "-aspect", "-s"};
	const char *value[] = {output_format, video_bitrate, audio_bitrate, video_codecz, audio_codecz, sample_rate, channels, frame_rate, aspect_ratio, frame_size};
	char command[16384];
	int i;
	sprintf(command, "\"%s\" -y -i \"%s\"%s%s", ffmpeg_path, input_file, enable_video ? "" : " -vn", enable_audio ? "" : " -an");
	for (i = 0; i < 10; i++)
		if (*value[i])
			sprintf(command + strlen(command), " %s %s", name[i], value[i]);
	sprintf(command + strlen(command), " %s \"%s\"", additional, output_file);
	return system(command);
}

static FILE *settings(const char *mode)
{
	char path[4096];
	snprintf(path, sizeof path, "%s/.rsp_ffmpeg_frontend", getenv("HOME"));
	return fopen(path, mode);
}

int SaveSettings(const char *key, const char *data)
{
	FILE *f = settings("a");
	if (!f)
		return 1;
	fprintf(f, "%s=%s\n", key, data);
	return fclose(f);
}

int GetSettings(const char *key, char *data, const char *defaulT)
{
	char line[4096];
	size_t n = strlen(key);
	FILE *f = settings("r");
	strcpy(data, defaulT);
	while (f && fgets(line, sizeof line, f))
		if (!strncmp(line, key, n) && line[n] == '=') {
			line[strcspn(line, "\n")] = 0;
			strcpy(data, line + n + 1);
		}
	if (f)
		fclose(f);
	return 0;
}

int GetPathName(const char *data, char *outpath)
{
	size_t i, n = 0;
	for (i = 0; data[i]; i++)
		if (data[i] == '/' || data[i] == '\\')
			n = i + 1;
	memcpy(outpath, data, n);
	outpath[n] = 0;
	return 0;
}

int StripCodec(const char *data, char *codec)
{
	*codec = 0;
	sscanf(data, "%s", codec);
	return 0;
}

int ControlName(char *data)
{
	Dl_info info;
	dladdr((void *)ControlName, &info);
	strcpy(data, basename(info.dli_fname));
	return 0;
}
