/*
 * Keeps a 6032-byte working-storage array with three 216-byte file control areas, at offsets 5320,
 * 5536 and 5752, and sends requests for each through EXTFH. Each callFileHandlerN writes 0xfa and
 * the caller's parameter byte at offset 68 of its area, then passes those two bytes along with the
 * whole area. It then copies the area's first two bytes to offset 984, which all three methods
 * share. _MF_CANCEL walks the same three areas in order with the parameter 128, gated by
 * _MF_FIRST_TIME_1, and each of the six call sites caches its own loaded handler.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using MicroFocus.COBOL.Program;

// Class declaration for Program WINMEDIABATSMIL

[MicroFocus.COBOL.Info.Callable]
[MicroFocus.COBOL.Info.Charset("ASCII")]
[MicroFocus.COBOL.Info.Settings(0, 2052, 0)]
public class WINMEDIABATSMIL : MicroFocus.COBOL.Program.IObjectControl
{
  private UInt16 workField1;
  private UInt16 workField2;
  private UInt16 workField3;
  private UInt16 workField4;
  private UInt16 workField5;
  private Byte workField6;
  private UInt16 workField7;
  private UInt16 workField8;
  private UInt16 workField9;
  private UInt64 workField10;
  internal Int32 returnCode;

  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  private MicroFocus.COBOL.Program.ObjectControl _MF_control;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public virtual MicroFocus.COBOL.Program.ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

  /// <summary>
  /// Slots 1 to 3 serve callFileHandler1 to 3, and slots 4 to 6 the three checks in _MF_CANCEL.
  /// Each slot stays null until its site first runs; after that, the result of Control.Load is kept
  /// and reused.
  /// </summary>
  private IObjectControl _MF_CIPTR_1;
  private IObjectControl _MF_CIPTR_2;
  private IObjectControl _MF_CIPTR_3;
  private IObjectControl _MF_CIPTR_4;
  private IObjectControl _MF_CIPTR_5;
  private IObjectControl _MF_CIPTR_6;

  [System.Runtime.CompilerServices.SpecialName]
  private void callFileHandler1(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    MicroFocus.COBOL.FileHandler.MFFH MFFH_1;
    if (_MF_CIPTR_1 == null) { _MF_CIPTR_1 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
    MFFH_1 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_1;
    _MF_WSBLOCK[5320 + 68 + 0] = 0xfa;
    // The cast keeps only the low byte of the parameter, so 256 arrives as 0.
    _MF_WSBLOCK[5320 + 68 + 1] = (Byte)_MF_FHPARAM;
    MFFH_1.EXTFH(new Reference(_MF_WSBLOCK, 5320 + 68, 2), new Reference(_MF_WSBLOCK, 5320 + 0, 216));
    // Every handler call writes offset 984, so it reflects only the most recent call; read it
    // before the next one overwrites it.
    Buffer.BlockCopy(_MF_WSBLOCK, 5320, _MF_WSBLOCK, 984, 2);
  }

  [System.Runtime.CompilerServices.SpecialName]
  private void callFileHandler2(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    MicroFocus.COBOL.FileHandler.MFFH MFFH_2;
    if (_MF_CIPTR_2 == null) { _MF_CIPTR_2 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
    MFFH_2 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_2;
    _MF_WSBLOCK[5536 + 68 + 0] = 0xfa;
    _MF_WSBLOCK[5536 + 68 + 1] = (Byte)_MF_FHPARAM;
    // The request bytes sit at 5536 + 68 = 5604, inside the area 5536..5751.
    MFFH_2.EXTFH(new Reference(_MF_WSBLOCK, 5536 + 68, 2), new Reference(_MF_WSBLOCK, 5536 + 0, 216));
    Buffer.BlockCopy(_MF_WSBLOCK, 5536, _MF_WSBLOCK, 984, 2);
  }

  [System.Runtime.CompilerServices.SpecialName]
  private void callFileHandler3(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    MicroFocus.COBOL.FileHandler.MFFH MFFH_3;
    if (_MF_CIPTR_3 == null) { _MF_CIPTR_3 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
    MFFH_3 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_3;
    _MF_WSBLOCK[5752 + 68 + 0] = 0xfa;
    _MF_WSBLOCK[5752 + 68 + 1] = (Byte)_MF_FHPARAM;
    // The request bytes sit at 5752 + 68 = 5820, and the area passed covers 5752..5967.
    MFFH_3.EXTFH(new Reference(_MF_WSBLOCK, 5752 + 68, 2), new Reference(_MF_WSBLOCK, 5752 + 0, 216));
    Buffer.BlockCopy(_MF_WSBLOCK, 5752, _MF_WSBLOCK, 984, 2);
  }

  public void _MF_CANCEL()
  {
    if (_MF_FIRST_TIME_1 != 0)
    {
      // An area is sent the 128 request only when its byte at offset 7 is below 128; areas at 128
      // or above are skipped. Offset 984 is left untouched either way.
      if (128 > _MF_WSBLOCK[5320 + 7])
      {
        MicroFocus.COBOL.FileHandler.MFFH MFFH_4;
        if (_MF_CIPTR_4 == null) { _MF_CIPTR_4 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
        MFFH_4 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_4;
        _MF_WSBLOCK[5320 + 68 + 0] = 0xfa;
        _MF_WSBLOCK[5320 + 68 + 1] = 128;
        MFFH_4.EXTFH(new Reference(_MF_WSBLOCK, 5320 + 68, 2), new Reference(_MF_WSBLOCK, 5320 + 0, 216));
      }

      if (128 > _MF_WSBLOCK[5536 + 7])
      {
        MicroFocus.COBOL.FileHandler.MFFH MFFH_5;
        if (_MF_CIPTR_5 == null) { _MF_CIPTR_5 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
        MFFH_5 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_5;
        _MF_WSBLOCK[5536 + 68 + 0] = 0xfa;
        _MF_WSBLOCK[5536 + 68 + 1] = 128;
        MFFH_5.EXTFH(new Reference(_MF_WSBLOCK, 5536 + 68, 2), new Reference(_MF_WSBLOCK, 5536 + 0, 216));
      }

      if (128 > _MF_WSBLOCK[5752 + 7])
      {
        MicroFocus.COBOL.FileHandler.MFFH MFFH_6;
        if (_MF_CIPTR_6 == null) { _MF_CIPTR_6 = MicroFocus.COBOL.Program.Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this); }
        MFFH_6 = (MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_6;
        _MF_WSBLOCK[5752 + 68 + 0] = 0xfa;
        _MF_WSBLOCK[5752 + 68 + 1] = 128;
        MFFH_6.EXTFH(new Reference(_MF_WSBLOCK, 5752 + 68, 2), new Reference(_MF_WSBLOCK, 5752 + 0, 216));
      }

      // Cleared only after all three checks, so a second _MF_CANCEL does nothing.
      _MF_FIRST_TIME_1 = 0;
    }
  }

  private Int32 _MF_FIRST_TIME_1;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  private Byte[] _MF_WSBLOCK;
  private static readonly Byte[] _MF_LITBLOCK;

  public WINMEDIABATSMIL()
  {
    _MF_FIRST_TIME_1 = 0;
    // The third area ends at 5752 + 216 = 5968, which leaves 64 bytes after it within the
    // 6032-byte array.
    _MF_WSBLOCK = new Byte[6032];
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
    public MicroFocus.COBOL.Program.RunUnitThread _MF_THREAD_ID;
  }
};
