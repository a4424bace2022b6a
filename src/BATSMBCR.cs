/*
 * Keeps a 1392-byte working-storage array holding two 216-byte file control areas, at offsets 960
 * and 1176, and sends requests for each area through EXTFH. callFileHandler1 and callFileHandler2
 * each write a two-byte request at offset 68 of their area and pass it with the whole area. Each
 * then copies the area's first two bytes to offset 832. _MF_CANCEL sends the fixed parameter 128
 * to the same areas, gated by _MF_FIRST_TIME_1.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using MicroFocus.COBOL.Program;

// Class declaration for Program BATSMBCR

[MicroFocus.COBOL.Info.Callable]
[MicroFocus.COBOL.Info.Charset("ASCII")]
[MicroFocus.COBOL.Info.Settings(0, 2052, 0)]
public class BATSMBCR : MicroFocus.COBOL.Program.IObjectControl
{
  internal Int32 returnCode;

  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  private MicroFocus.COBOL.Program.ObjectControl _MF_control;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public virtual MicroFocus.COBOL.Program.ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

  /// <summary>
  /// Each call site has its own handler slot: slots 1 and 2 belong to callFileHandler1 and 2, and
  /// slots 3 and 4 to the two checks in _MF_CANCEL. Each slot stays null until its site first runs,
  /// then keeps the loaded instance.
  /// </summary>
  private IObjectControl _MF_CIPTR_1;
  private IObjectControl _MF_CIPTR_2;
  private IObjectControl _MF_CIPTR_3;
  private IObjectControl _MF_CIPTR_4;

  [System.Runtime.CompilerServices.SpecialName]
  private void callFileHandler1(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    MicroFocus.COBOL.FileHandler.MFFH MFFH_1;
    if (_MF_CIPTR_1 == null) { _MF_CIPTR_1 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
    MFFH_1 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_1;
    _MF_WSBLOCK[960 + 68 + 0] = 0xfa;
    // The Int32 parameter is cast to Byte, so only its low eight bits reach the handler; 300, for
    // example, arrives as 44.
    _MF_WSBLOCK[960 + 68 + 1] = (Byte)_MF_FHPARAM;
    // The request block is the 2 bytes at 960 + 68 = 1028, inside the area 960..1175 that is
    // passed as the second argument.
    MFFH_1.EXTFH(new Reference(_MF_WSBLOCK, 960 + 68, 2), new Reference(_MF_WSBLOCK, 960 + 0, 216));
    // Offset 832 is shared with callFileHandler2, so it holds only the most recent call's two
    // bytes.
    Buffer.BlockCopy(_MF_WSBLOCK, 960, _MF_WSBLOCK, 832, 2);
  }

  [System.Runtime.CompilerServices.SpecialName]
  private void callFileHandler2(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    MicroFocus.COBOL.FileHandler.MFFH MFFH_2;
    if (_MF_CIPTR_2 == null) { _MF_CIPTR_2 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
    MFFH_2 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_2;
    _MF_WSBLOCK[1176 + 68 + 0] = 0xfa;
    _MF_WSBLOCK[1176 + 68 + 1] = (Byte)_MF_FHPARAM;
    MFFH_2.EXTFH(new Reference(_MF_WSBLOCK, 1176 + 68, 2), new Reference(_MF_WSBLOCK, 1176 + 0, 216));
    Buffer.BlockCopy(_MF_WSBLOCK, 1176, _MF_WSBLOCK, 832, 2);
  }

  public void _MF_CANCEL()
  {
    if (_MF_FIRST_TIME_1 != 0)
    {
      // An area gets the 128 request only when its byte at offset 7 is below 128. Unlike
      // callFileHandler1, nothing is copied to offset 832 afterwards.
      if (128 > _MF_WSBLOCK[960 + 7])
      {
        MicroFocus.COBOL.FileHandler.MFFH MFFH_3;
        if (_MF_CIPTR_3 == null) { _MF_CIPTR_3 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
        MFFH_3 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_3;
        _MF_WSBLOCK[960 + 68 + 0] = 0xfa;
        _MF_WSBLOCK[960 + 68 + 1] = 128;
        MFFH_3.EXTFH(new Reference(_MF_WSBLOCK, 960 + 68, 2), new Reference(_MF_WSBLOCK, 960 + 0, 216));
      }

      if (128 > _MF_WSBLOCK[1176 + 7])
      {
        MicroFocus.COBOL.FileHandler.MFFH MFFH_4;
        if (_MF_CIPTR_4 == null) { _MF_CIPTR_4 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
        MFFH_4 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_4;
        _MF_WSBLOCK[1176 + 68 + 0] = 0xfa;
        _MF_WSBLOCK[1176 + 68 + 1] = 128;
        MFFH_4.EXTFH(new Reference(_MF_WSBLOCK, 1176 + 68, 2), new Reference(_MF_WSBLOCK, 1176 + 0, 216));
      }

      // Resetting the flag makes a repeated _MF_CANCEL do nothing until the flag is non-zero
      // again.
      _MF_FIRST_TIME_1 = 0;
    }
  }

  private Int32 _MF_FIRST_TIME_1;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  private Byte[] _MF_WSBLOCK;
  private static readonly Byte[] _MF_LITBLOCK;

  public BATSMBCR()
  {
    _MF_FIRST_TIME_1 = 0;
    // 1392 = 1176 + 216, so the second area ends exactly at the end of the array; enlarging or
    // moving an area needs a larger array.
    _MF_WSBLOCK = new Byte[1392];
  }

  [StructLayout(LayoutKind.Auto)]
  private struct _MF_LCTYPE_1
  {
    public Byte[] data1Bytes;
    public Int32 data1Index;
    public Byte[] data2Bytes;
    public Int32 data2Index;
    public Byte[] data3Bytes;
    public Int32 data3Index;
    public Byte[] data4Bytes;
    public Int32 data4Index;
    public Byte[] data5Bytes;
    public Int32 data5Index;
    public MicroFocus.COBOL.Program.RunUnitThread _MF_THREAD_ID;
  }
};
