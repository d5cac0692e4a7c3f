/* The converter's own native code */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int Convert(char *ffmpeg_path, char *input_file, char *output_file, char *output_format, char *video_bitrate, char *audio_bitrate, char *video_codecz, char *audio_codecz, char *sample_rate, char *channels, char *frame_rate, char *aspect_ratio, char *frame_size, char *additional, int enable_video, int enable_audio)
{
	char *option[] = {"-f", output_format, "-b:v", video_bitrate, "-b:a", audio_bitrate, "-vcodec", video_codecz, "-acodec", audio_codecz, "-ar", sample_rate, "-ac", channels, "-r", frame_rate, "-aspect", aspect_ratio, "-s", frame_size};
	char command[16384], *end = command;
	end += sprintf(end, "\"%s\" -y -i \"%s\"%s%s", ffmpeg_path, input_file, enable_video ? "" : " -vn", enable_audio ? "" : " -an");
	for (int i = 0; i < 20; i += 2)
		if (*option[i + 1])
			end += sprintf(end, " %s %s", option[i], option[i + 1]);
	sprintf(end, " %s \"%s\"", additional, output_file);
	return system(command);
}

static FILE *settings(char *mode)
{
	char path[4096];
	sprintf(path, "%s/.rsp_ffmpeg_frontend", getenv("HOME"));
	return fopen(path, mode);
}

int SaveSettings(char *key, char *data)
{
	FILE *f = settings("a");
	if (!f)
		return 1;
	fprintf(f, "%s=%s\n", key, data);
	return fclose(f);
}

int GetSettings(char *key, char *data, char *defaulT)
{
	char line[4096];
	int n = strlen(key);
	FILE *f = settings("r");
	strcpy(data, defaulT);
	while (f && fgets(line, sizeof line, f))
		if (!strncmp(line, key, n) && line[n] == '=')
			sprintf(data, "%.*s", (int)strcspn(line + n + 1, "\n"), line + n + 1);
	if (f)
		fclose(f);
	return 0;
}

int GetPathName(char *data, char *outpath)
{
	int n = strlen(data);
	while (n && !strchr("/\\", data[n - 1]))
		n--;
	sprintf(outpath, "%.*s", n, data);
	return 0;
}

int StripCodec(char *data, char *codec)
{
	*codec = 0;
	sscanf(data, "%s", codec);
	return 0;
}

int ControlName(char *data)
{
	Dl_info info;
	dladdr(ControlName, &info);
	strcpy(data, basename(info.dli_fname));
	return 0;
}
