/*
 * Entry point: passes its STA thread to WinMedia1.Main.Run.
 */
namespace WinMedia1
{
  static class Program
  {
    [System.STAThread]
    static void Main()
    {
      // global:: because bare Main here names this method.
      global::WinMedia1.Main.Run();
    }
  }
}
