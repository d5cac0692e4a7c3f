C=gcc -shared -fPIC -o lib/
all:
	mkdir -p lib
	$(C)kernel32.dll.so stubs/stubs.c
	$(C)'support_DLLs_z\rspmp3ocx1.dll.so' stubs/stubs.c
	$(C)rsp_ffmpeg_frontend.dll.so src/rsp_ffmpeg_frontend.c
test: all
	LD_LIBRARY_PATH=$(CURDIR)/lib dotnet run --project tests
