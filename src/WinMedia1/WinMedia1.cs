/*
 * Keeps one ClipCounter window alive across calls to a callable program entry, and separately
 * starts the Form1 application loop. Execute reads only the first request byte: 'E' closes the
 * stored window, and any other value shows a new window or refreshes the live one. A first-time
 * flag, cleared by _MF_CANCEL, makes the next call drop the stored reference.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using MicroFocus.COBOL;
using MicroFocus.COBOL.FileHandler;
using MicroFocus.COBOL.Program;

[global::MicroFocus.COBOL.Info.Charset("ASCII")]
[global::MicroFocus.COBOL.Info.Settings(global::MicroFocus.COBOL.Info.ReleaseCompilation.Release, 2052, 0)]
[global::MicroFocus.COBOL.Info.Callable()]
public class PLAYLISTCOUNTER : global::MicroFocus.COBOL.Program.IObjectControl
{
  /// <summary>
  /// Holds the window between calls; it is null before the first non-'E' call and after a cancel.
  /// </summary>
  private global::WinMedia1.ClipCounter clipCounter = default;

  public PLAYLISTCOUNTER()
  {
    _MF_FIRST_TIME_1 = 0;
  }

  #region ProcedureDivision
  ///<summary>
  ///ENTRY-POINT FROM CALLING PROGRAM
  ///</summary>
  [global::MicroFocus.COBOL.Info.Callable()]
  public int Execute(Reference request)
  {
    RunUnitThread thread = default(RunUnitThread);
    try
    {
      // ProgramEnter and ProgramExit are paired through the finally block, so the exit runs even
      // if a form call throws.
      thread = global::MicroFocus.COBOL.Program.Control.ProgramEnter(this);
      if(_MF_FIRST_TIME_1 == 0)
      {
        _MF_FIRST_TIME_1 = 1;
        clipCounter = null;
      }
      // Only the byte at request.Index is examined; the rest of the request is ignored.
      if(request.Bytes[request.Index] == 'E')
      {
        if(clipCounter != null)
        {
          clipCounter.Close ();
        }
      }
      else
      {
        // IsDisposed catches a window that was closed, by the user or an earlier 'E' call, so a
        // fresh instance is built instead of showing a disposed form.
        if(clipCounter == null || clipCounter.IsDisposed)
        {
          clipCounter = new global::WinMedia1.ClipCounter();
          clipCounter.Show();
          clipCounter.Refresh();
        }
        else
        {
          clipCounter.Refresh();
        }
      }
    }
    finally
    {
      global::MicroFocus.COBOL.Program.Control.ProgramExit(thread);
    }
    // Zero is returned on every path that does not throw.
    return 0;
  }
  #endregion ProcedureDivision

  #region CobolCalls
  ///<summary>
  ///Called from CANCEL
  ///</summary>
  ///<remarks>
  ///Variables will be reinitialised on next call
  ///</remarks>
  public void _MF_CANCEL()
  {
    // Resetting the flag makes the next Execute set clipCounter to null, so a later non-'E' call
    // creates a new window.
    _MF_FIRST_TIME_1 = 0;
  }
  #endregion CobolCalls

  #region CobolInitialise
  private int _MF_FIRST_TIME_1;
  #endregion CobolInitialise

  #region _MF_CONTROL
  [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  private MicroFocus.COBOL.Program.ObjectControl _MF_control = null;
  [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public virtual MicroFocus.COBOL.Program.ObjectControl _MF_CONTROL
  {
    get
    {
      return _MF_control;
    }
    set
    {
      _MF_control = value;
    }
  }
  #endregion _MF_CONTROL
} // end of class PLAYLISTCOUNTER

namespace WinMedia1
{
[global::MicroFocus.COBOL.Info.Charset("ASCII")]
[global::MicroFocus.COBOL.Info.Settings(global::MicroFocus.COBOL.Info.ReleaseCompilation.Release, 4, 0)]
public  class Main
{

  #region ProcedureDivision
  ///<summary>
  ///Main Entry-Point
  ///</summary>
  [global::System.STAThread()]
  public  static  void  Run()
  {
    // Visual styles must be enabled before any control is created; Run blocks until form1 closes.
    System.Windows.Forms.Application.EnableVisualStyles();
    global::WinMedia1.Form1 form1 = new global::WinMedia1.Form1();
    System.Windows.Forms.Application.Run(form1);
  }
  #endregion ProcedureDivision
} // end of class Main

} // end of namespace WinMedia1
