// Stand-in for the COBOL runtime (namespaces MicroFocus.COBOL.*) that the programs in src/ are
// compiled against and that no registry serves. It holds only the members those programs call:
// the class attributes, program entry and exit, loading of called classes, EXTERNAL storage, the
// text move for alphanumeric fields, and a file handler that carries out CLOSE.
using System;
using System.Collections.Concurrent;
using System.Text;

namespace MicroFocus.COBOL.Info
{
  public enum ReleaseCompilation { Release }

  public class CharsetAttribute : Attribute
  {
    public CharsetAttribute(string name) { Name = name; }
    public string Name { get; }
  }

  public class SettingsAttribute : Attribute
  {
    public SettingsAttribute(ReleaseCompilation compilation, int value1, int value2) { }
  }

  public class CallableAttribute : Attribute { }
}

namespace MicroFocus.COBOL.Program
{
  public interface IObjectControl
  {
    ObjectControl _MF_CONTROL { get; set; }
  }

  public class ObjectControl { }

  public class RunUnitThread { }

  /// <summary>A view on part of a byte array; its callers keep to the length they give.</summary>
  public class Reference
  {
    public Reference(byte[] bytes, int index, int length)
    {
      Bytes = bytes;
      Index = index;
    }

    public byte[] Bytes { get; }
    public int Index { get; }
  }

  public static class Control
  {
    /// <summary>Returns the run unit that the program's matching ProgramExit is handed.</summary>
    public static RunUnitThread ProgramEnter(object program)
    {
      return new RunUnitThread();
    }

    /// <summary>Pairs ProgramEnter; the run unit holds nothing, so nothing is released.</summary>
    public static void ProgramExit(RunUnitThread thread) { }

    /// <summary>Creates a new instance of the class that the handle names.</summary>
    public static IObjectControl Load(RuntimeTypeHandle type, object caller)
    {
      return (IObjectControl)Activator.CreateInstance(Type.GetTypeFromHandle(type));
    }
  }

  public static class ExternalData
  {
    private static readonly ConcurrentDictionary<string, byte[]> items = new ConcurrentDictionary<string, byte[]>();

    /// <summary>The storage of an EXTERNAL item: made on the first request for its name, shared by every later one.</summary>
    public static Reference GetExternalData(string name, int length, object caller)
    {
      return new Reference(items.GetOrAdd(name, key => new byte[length]), 0, length);
    }
  }

  public static class Helper
  {
    /// <summary>The text held by the bytes, read in the charset that the caller's class names.</summary>
    public static string MoveAlphaToString(byte[] bytes, int index, int length, object caller)
    {
      var charset = (Info.CharsetAttribute)Attribute.GetCustomAttribute(caller.GetType(), typeof(Info.CharsetAttribute));
      return Encoding.GetEncoding(charset.Name).GetString(bytes, index, length);
    }
  }
}

namespace MicroFocus.COBOL.FileHandler
{
  using MicroFocus.COBOL.Program;

  /// <summary>
  /// The file handler. The opcode is x"FA" and the operation; the block is 216 bytes, its bytes 0-1
  /// the file status and byte 7 the open mode, 128 meaning closed. Only CLOSE (128) is carried out;
  /// any other operation leaves the block as it was and sets the status to "90".
  /// </summary>
  public class MFFH : IObjectControl
  {
    private const byte Close = 128;

    public ObjectControl _MF_CONTROL { get; set; }

    public void EXTFH(Reference opcode, Reference fcd)
    {
      string status = "90";
      if (opcode.Bytes[opcode.Index] == 0xfa && opcode.Bytes[opcode.Index + 1] == Close)
      {
        fcd.Bytes[fcd.Index + 7] = Close;
        status = "00";
      }
      Encoding.ASCII.GetBytes(status, 0, 2, fcd.Bytes, fcd.Index);
    }
  }
}
