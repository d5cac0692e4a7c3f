namespace ffmpef_frontend
{
     using System;
     using System.Diagnostics;
     using System.IO;
     using System.Text;
     using Xunit;
     public class tests
     {
          static readonly string input = Path.GetTempFileName() + ".avi";
          static tests()
          {
               Process.Start("ffmpeg", "-v error -f lavfi -i testsrc=duration=1:size=320x240 " + input).WaitForExit();
          }
          static int convert(string input_file, string output_file, int enable_video)
          {
               return util.Convert("ffmpeg", input_file, output_file, "matroska", "", "", "", "", "", "", "", "", "160x120", "-v error", enable_video, 1);
          }
          static string text(Func<StringBuilder, int> call)
          {
               var data = new StringBuilder(256);
               call(data);
               return data.ToString();
          }
          [Fact]
          public void writes_debug_output()
          {
               util.dprintf("converting a.avi");
               util.prideza_dprintf(1, "frame 3");
          }
          [Fact]
          public void converts()
          {
               Assert.Equal(0, convert(input, input + ".mkv", 1));
               Assert.True(File.Exists(input + ".mkv"));
               Assert.NotEqual(0, convert(input + ".none", input + ".mkv", 1));
               Assert.NotEqual(0, convert(input, input + ".mkv", 0));
          }
          [Fact]
          public void keeps_settings()
          {
               string key = Guid.NewGuid().ToString();
               util.SaveSettings(key, "a");
               Assert.Equal(0, util.SaveSettings(key, "b"));
               Assert.Equal("b", text(data => util.GetSettings(key, data, "none")));
               Assert.Equal("none", text(data => util.GetSettings(key[..8], data, "none")));
          }
          [Fact]
          public void gets_path_name()
          {
               Assert.Equal(@"C:\video\", text(data => util.GetPathName(@"C:\video\a.avi", data)));
               Assert.Equal("", text(data => util.GetPathName("a.avi", data)));
          }
          [Fact]
          public void strips_codec()
          {
               Assert.Equal("libx264", text(data => util.StripCodec("libx264 H.264 / AVC", data)));
          }
          [Fact]
          public void names_control()
          {
               Assert.Equal("rsp_ffmpeg_frontend.dll.so", text(util.ControlName));
          }
     }
}
