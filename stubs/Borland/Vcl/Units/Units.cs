// Stand-in for the Delphi for .NET runtime: the unit classes of Borland.Vcl that the compiled
// units initialize (RunClassConstructor) or call, with the members they use.
namespace Borland.Vcl.Units
{
  using System;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Xml;
  using Borland.Delphi;

  public sealed class SysUtils
  {
    static SysUtils()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    /// <summary>
    /// Compares without regard to the case of ASCII letters: below, at or above zero.
    /// </summary>
    public static int CompareText(string S1, string S2)
    {
      return string.Compare(S1 ?? "", S2 ?? "", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Delphi's Format for %s, %d and %%; another specifier or a missing argument raises
    /// EConvertError.
    /// </summary>
    public static string Format(string Fmt, params object[] Args)
    {
      StringBuilder Result = new StringBuilder();
      int Arg = 0;
      for (int i = 0; i < Fmt.Length; i++)
      {
        if (Fmt[i] != '%')
        {
          Result.Append(Fmt[i]);
          continue;
        }
        char Spec = ++i < Fmt.Length ? char.ToLowerInvariant(Fmt[i]) : '\0';
        if (Spec == '%')
          Result.Append('%');
        else if ((Spec == 's' || Spec == 'd') && Args != null && Arg < Args.Length)
          Result.Append(Convert.ToString(Args[Arg++]));
        else
          throw new EConvertError("Format '" + Fmt + "' invalid or incompatible with argument");
      }
      return Result.ToString();
    }

    /// <summary>
    /// The drive and directory part of FileName, up to and with its last path delimiter.
    /// </summary>
    public static string ExtractFilePath(string FileName)
    {
      int i = FileName.LastIndexOfAny(new char[] { '\\', ':', Path.DirectorySeparatorChar });
      return FileName.Substring(0, i + 1);
    }
  }

  public sealed class Classes
  {
    static Classes()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
    }
  }

  public sealed class Variants
  {
    static Variants()
    {
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
    }
  }

  public sealed class ActiveX
  {
    static ActiveX()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }

  public sealed class XmlDom
  {
    static XmlDom()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
    }
  }

  public sealed class XmlConst
  {
    public static readonly string SInvalidNodeType = "Invalid node type";
  }

  public sealed class Windows
  {
    /// <summary>
    /// The default window procedure of user32, for window classes without their own.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "DefWindowProcW")]
    public static extern int DefWindowProc(int hWnd, uint Msg, int wParam, int lParam);
  }

  /// <summary>
  /// Wraps System.Xml objects in the DOM wrappers; null stays null.
  /// </summary>
  public sealed class ClrXmlDom
  {
    static ClrXmlDom()
    {
      RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
    }

    public static IDOMNode MakeNode(XmlNode ANode)
    {
      if (ANode is XmlDocument)
        return new TCLRDOMDocument((XmlDocument)ANode);
      return ANode == null ? null : new TCLRDOMNode(ANode);
    }

    public static IDOMNodeList MakeNodeList(XmlNodeList ANodeList)
    {
      return ANodeList == null ? null : new TCLRDOMNodeList(ANodeList);
    }

    public static IDOMNamedNodeMap MakeNamedNodeMap(XmlNamedNodeMap ANamedNodeMap)
    {
      return ANamedNodeMap == null ? null : new TCLRDOMNamedNodeMap(ANamedNodeMap);
    }

    public static XmlNode GetCLRNode(IDOMNode ANode)
    {
      return ANode == null ? null : ((XmlNodeRef)ANode).GetXMLDOMNode();
    }
  }
}
