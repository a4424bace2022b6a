/*
 * Checks that Main.Run shows a Form1 and returns once it closes. An Idle handler closes the first
 * open Form1 so that Run's message loop can end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainTests
{
  [Fact]
  public void RunOpensForm1AndReturnsWhenItCloses()
  {
    WinMedia1.Form1 opened = null;
    EventHandler close = (sender, e) =>
    {
      opened = Application.OpenForms.OfType<WinMedia1.Form1>().FirstOrDefault();
      opened?.Close();
    };
    UiThread.Run(() =>
    {
      Application.Idle += close;
      try { WinMedia1.Main.Run(); }
      finally { Application.Idle -= close; }
    });
    Assert.NotNull(opened);
    Assert.True(opened.IsDisposed);
  }
}
