/*
 * xUnit tests for the helpers imported from util. One test generates a clip with ffmpeg, converts
 * it, and reads back its frame size and aspect. The others check stored settings and the path,
 * codec and name extraction. The helpers write their results into the shared fields.
 */
namespace ffmpef_frontend
{
     using Xunit;
     using static util;
     public class tests
     {
          /// <summary>
          /// Output buffers filled by the helpers; xUnit builds a fresh instance for each test.
          /// </summary>
          System.Text.StringBuilder data = new(99), path = new(99), codec = new(99);
          int width, height;
          double ratio;
          [Fact]
          public void converts_and_reads_video_size()
          {
               // Needs ffmpeg on PATH and a writable /tmp; creates a one-second lavfi test pattern
               // as input.
               System.Diagnostics.Process.Start("ffmpeg", "-y -f lavfi -i testsrc=d=1 /tmp/u.avi").WaitForExit();
               // A return of 0 is expected here; the "160x90" argument sets the size checked
               // below.
               Assert.Equal(0, Convert("ffmpeg", "/tmp/u.avi", "/tmp/u", "matroska", "", "", "", "", "", "", "", "", "160x90", "", 1, 1));
               get_video_size_z("/tmp/u", 0, 0, 0, 0, 0, 0, ref width, ref height);
               get_video_data(ref width, ref height, data, ref ratio);
               // 160x90 reduces to 16:9, so ratio must equal 16.0/9, about 1.7778.
               Assert.Equal("160x90 16:9 " + 16.0 / 9, $"{width}x{height} {data} {ratio}");
               unload_media_file_z();
               // The nonexistent input "none" must give a nonzero result.
               Assert.NotEqual(0, Convert("ffmpeg", "none", "/tmp/u", "", "", "", "", "", "", "", "", "", "", "", 1, 1));
          }
          [Fact]
          public void keeps_settings()
          {
               SaveSettings("util_tests", "a");
               // The second save under the same key must replace the first, so "b" is read back.
               SaveSettings("util_tests", "b");
               GetSettings("util_tests", data, "");
               // "util_test" was never saved, so the fallback "none" comes back.
               GetSettings("util_test", path, "none");
               Assert.Equal("b none", $"{data} {path}");
          }
          [Fact]
          public void gets_names_and_writes_debug_output()
          {
               dprintf("converting a.avi");
               prideza_dprintf(1, "frame 3");
               GetPathName(@"C:\video\a.avi", path);
               StripCodec("libx264 H.264", codec);
               ControlName(data);
               // The directory keeps its trailing backslash, and only the first word of the codec
               // string is kept.
               Assert.Equal(@"C:\video\ libx264 rsp_ffmpeg_frontend.dll.so", $"{path} {codec} {data}");
          }
     }
}
