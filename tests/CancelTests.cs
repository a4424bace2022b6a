using System;
using System.Reflection;
using System.Text;
using Xunit;

public class CancelTests
{
  private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

  // Each file block is 216 bytes: bytes 0-1 the file status, byte 7 the open mode, 128 when closed.
  [Theory]
  [InlineData(typeof(BATSMBCR), new[] { 960, 1176 })]
  [InlineData(typeof(WINMEDIABATSMIL), new[] { 5320, 5536, 5752 })]
  public void CancelClosesTheFilesLeftOpenOnlyOnce(Type programType, int[] blocks)
  {
    object program = Activator.CreateInstance(programType);
    var storage = (byte[])programType.GetField("_MF_WSBLOCK", Private).GetValue(program);
    Action cancel = () => programType.GetMethod("_MF_CANCEL").Invoke(program, null);
    // The program's first call sets the first-time flag; these programs hold no entry that does it.
    programType.GetField("_MF_FIRST_TIME_1", Private).SetValue(program, 1);
    storage[blocks[0] + 7] = 128;
    Encoding.ASCII.GetBytes("99", 0, 2, storage, blocks[0]);

    cancel();

    Assert.Equal("99", Encoding.ASCII.GetString(storage, blocks[0], 2));
    for (int i = 1; i < blocks.Length; i++)
    {
      Assert.Equal(128, storage[blocks[i] + 7]);
      Assert.Equal("00", Encoding.ASCII.GetString(storage, blocks[i], 2));
    }

    storage[blocks[1] + 7] = 0;
    cancel();
    Assert.Equal(0, storage[blocks[1] + 7]);
  }
}
