// A calling program's part: for each status on the command line it puts the status into
// WINMEDIA1-GLOBAL-FIELDS, calls PLAYLISTCOUNTER to open or refresh the Clip Counter window and
// lets the window paint for about two seconds; then it calls with "E" to close the window.
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MicroFocus.COBOL.Program;

static class ClipCounterExample
{
  [STAThread]
  static void Main(string[] statuses)
  {
    var clipCounter = new PLAYLISTCOUNTER();
    Reference global = ExternalData.GetExternalData("WINMEDIA1-GLOBAL-FIELDS", 107, clipCounter);
    foreach (string status in statuses)
    {
      Encoding.ASCII.GetBytes(status.PadRight(24).Substring(0, 24), 0, 24, global.Bytes, global.Index + 81);
      clipCounter.Execute(new Reference(Encoding.ASCII.GetBytes("S"), 0, 1));
      for (var shown = Stopwatch.StartNew(); shown.ElapsedMilliseconds < 2000; Thread.Sleep(20))
      {
        Application.DoEvents();
      }
    }
    clipCounter.Execute(new Reference(Encoding.ASCII.GetBytes("E"), 0, 1));
  }
}
