/*
 * Drive PLAYLISTCOUNTER on a UI thread the way a calling program does: each call writes the status
 * into bytes 81 to 104 of the shared 107-byte external area, then passes a one-letter request.
 * Windows are found through Application.OpenForms, and their status is read from label2.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MicroFocus.COBOL.Program;
using Xunit;

public class ClipCounterTests
{
  // What a calling program does: put the status into the external area, then call.
  private static void Call(PLAYLISTCOUNTER program, string request, string status = "")
  {
    Reference global = ExternalData.GetExternalData("WINMEDIA1-GLOBAL-FIELDS", 107, program);
    // PadRight gives at least 24 characters, so the fixed 24-character copy never runs short.
    // "First" gains 19 spaces, and a longer status keeps only its first 24 characters.
    Encoding.ASCII.GetBytes(status.PadRight(24), 0, 24, global.Bytes, global.Index + 81);
    program.Execute(new Reference(Encoding.ASCII.GetBytes(request), 0, request.Length));
  }

  private static WinMedia1.ClipCounter[] OpenWindows()
  {
    return Application.OpenForms.OfType<WinMedia1.ClipCounter>().ToArray();
  }

  private static string Status(Form window)
  {
    return window.Controls["label2"].Text;
  }

  [Fact]
  public void OpensRefreshesAndClosesWithTheCallersStatus()
  {
    UiThread.Run(() =>
    {
      var program = new PLAYLISTCOUNTER();
      Call(program, "S", "Downloading clip 1");
      WinMedia1.ClipCounter window = Assert.Single(OpenWindows());
      Assert.Equal("Clip Counter", window.Text);
      // The label shows the whole 24-byte field, trailing spaces included.
      Assert.Equal("Downloading clip 1".PadRight(24), Status(window));

      Call(program, "S", "Playing clip 2");
      Assert.Same(window, Assert.Single(OpenWindows()));
      Assert.Equal("Playing clip 2".PadRight(24), Status(window));

      Call(program, "E");
      Assert.Empty(OpenWindows());
      Assert.True(window.IsDisposed);
    });
  }

  [Fact]
  public void ReopensAfterUserCloseAndCancelAndIgnoresEndWithNothingOpen()
  {
    UiThread.Run(() =>
    {
      var program = new PLAYLISTCOUNTER();
      // E with no window open is expected to do nothing.
      Call(program, "E");
      Assert.Empty(OpenWindows());

      Call(program, "S", "First");
      WinMedia1.ClipCounter first = Assert.Single(OpenWindows());
      first.Close();
      // A window the user closed is not reused; S opens a fresh one.
      Call(program, "S", "Second");
      WinMedia1.ClipCounter second = Assert.Single(OpenWindows());
      Assert.NotSame(first, second);
      Assert.Equal("Second".PadRight(24), Status(second));

      program._MF_CANCEL();
      Call(program, "S", "Third");
      // After cancel, second stays open, so the next S adds a third window, and E closes only that
      // one.
      WinMedia1.ClipCounter third = Assert.Single(OpenWindows(), window => window != second);
      Call(program, "E");
      Assert.True(third.IsDisposed);
      Assert.False(second.IsDisposed);
    });
  }
}
