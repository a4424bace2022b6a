using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class UiThread
{
  // Runs the body on its own UI thread, as a calling program would, and closes what it left open.
  public static void Run(Action body)
  {
    Exception failure = null;
    var thread = new Thread(() =>
    {
      try { body(); }
      catch (Exception e) { failure = e; }
      foreach (Form window in Application.OpenForms.Cast<Form>().ToArray()) window.Close();
    });
    thread.IsBackground = true;
    thread.SetApartmentState(ApartmentState.STA);
    thread.Start();
    Assert.True(thread.Join(20000), "the UI thread did not finish");
    if (failure != null) throw new Exception("on the UI thread", failure);
  }
}
