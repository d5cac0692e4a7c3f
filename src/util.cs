/*
 * Declares the native entry points the frontend calls, in its own helper DLL and in a media DLL
 * under support_DLLs_z, plus two helpers that write tagged lines to the Windows debugger output.
 * Strings pass as ANSI, and StringBuilder arguments act as buffers that the native side fills in.
 */
namespace ffmpef_frontend
{
     using System;
     using System.Runtime.InteropServices;     
     class util
     {
          /// <summary>
          /// With no CharSet given, strings marshal as ANSI and the runtime binds to the ANSI
          /// export of this function.
          /// </summary>
          [DllImport("kernel32.dll")]
          static extern void OutputDebugString(string lpOutputString);
           [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int ControlName(System.Text.StringBuilder data);
          [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int Convert(string ffmpeg_path, string input_file, string output_file, string output_format, string video_bitrate, string audio_bitrate, string video_codecz, string audio_codecz, string sample_rate,string channels,string frame_rate, string aspect_ratio, string frame_size, string additional, int enable_video, int enable_audio);
           [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int SaveSettings(string key, string data);
           [DllImport(@"support_DLLs_z\rspmp3ocx1.dll")]
          public static extern  int unload_media_file_z();
           [DllImport(@"support_DLLs_z\rspmp3ocx1.dll")]
          public static extern  int get_video_data(ref int width_z, ref int height_z, System.Text.StringBuilder ratio_string_z, ref double ratio_double_z);
               [DllImport(@"support_DLLs_z\rspmp3ocx1.dll")]
               public static extern int get_video_size_z(string media_file_utf8_z,long hwnd_z,long player_hwnd_z, int width__z, int height__z, int left_z, int top_z,ref int width_z,ref int height_z);
               [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int GetSettings(string key, System.Text.StringBuilder data,string defaulT);
          [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int GetPathName(string data, System.Text.StringBuilder outpath);
          [DllImport("rsp_ffmpeg_frontend.dll")]
          public static extern  int StripCodec(string data, System.Text.StringBuilder codec);
          public static void dprintf(string data)
          {
               // Reassigning the parameter changes only the local copy, so the caller's string is
               // left untouched.
               data = data + " _debug_";
              util.OutputDebugString(data);
          }
        /// <summary>
        /// The dorvodor argument is never read. Only the suffix differs from dprintf, which lets a
        /// debug-output filter tell the two sources apart.
        /// </summary>
        public static void prideza_dprintf(int dorvodor, string data)
          {
               data = data + " _dorvodor_debug_";
               util.OutputDebugString(data);
          }
     }
}
