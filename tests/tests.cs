namespace ffmpef_frontend
{
     using Xunit;
     public class tests
     {
          [Fact]
          public void writes_debug_output()
          {
               util.dprintf("converting a.avi");
               util.prideza_dprintf(1, "frame 3");
          }
     }
}
