// Stand-in for the Delphi for .NET runtime: the unit class of Borland.Delphi.System with the
// string, AnsiString and run-time members the compiled units call. Inside this class "System"
// names the class itself, so the CLR namespace is written global::System.
namespace Borland.Delphi.Units
{
  using global::System.Reflection;
  using global::System.Text;

  public sealed class System
  {
    /// <summary>
    /// The exception being handled (Delphi's ExceptObject).
    /// </summary>
    public static global::System.Exception ExceptObject;

    /// <summary>
    /// AnsiString holds one byte a character in the ANSI code page.
    /// </summary>
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);

    /// <summary>
    /// Ordinal comparison, null counting as "": below, at or above zero.
    /// </summary>
    public static int CompareStr(string S1, string S2)
    {
      return string.CompareOrdinal(S1 ?? "", S2 ?? "");
    }

    /// <summary>
    /// 1-based position of Substr in S, 0 when it is absent.
    /// </summary>
    public static int Pos(string Substr, string S)
    {
      if (string.IsNullOrEmpty(Substr) || S == null)
        return 0;
      return S.IndexOf(Substr, global::System.StringComparison.Ordinal) + 1;
    }

    /// <summary>
    /// Count characters from the 1-based Index, clamped to the string.
    /// </summary>
    public static string Copy(string S, int Index, int Count)
    {
      int Len = S == null ? 0 : S.Length;
      if (Index < 1)
        Index = 1;
      if (Index > Len || Count <= 0)
        return "";
      return S.Substring(Index - 1, global::System.Math.Min(Count, Len - Index + 1));
    }

    /// <summary>
    /// Removes Count characters from the 1-based Index; nothing when Index is outside S.
    /// </summary>
    public static void Delete(ref string S, int Index, int Count)
    {
      int Len = S == null ? 0 : S.Length;
      if (Index < 1 || Index > Len || Count <= 0)
        return;
      S = S.Remove(Index - 1, global::System.Math.Min(Count, Len - Index + 1));
    }

    /// <summary>
    /// The integer part, cut toward zero.
    /// </summary>
    public static double Int(double X)
    {
      return global::System.Math.Truncate(X);
    }

    /// <summary>
    /// A resource string: the static field named after the colon in "Unit:Ident" of the unit class.
    /// </summary>
    public static string LoadResString(global::System.Type AUnit, string AIdent)
    {
      string Name = AIdent.Substring(AIdent.LastIndexOf(':') + 1);
      return (string)AUnit.GetField(Name, BindingFlags.Public | BindingFlags.NonPublic |
        BindingFlags.Static).GetValue(null);
    }

    public static byte[] ToAnsiData(byte[] AData)
    {
      return AData == null ? null : (byte[])AData.Clone();
    }

    public static AnsiString UTF8Encode(string S)
    {
      AnsiString Result;
      Result.Data = Encoding.UTF8.GetBytes(S ?? "");
      return Result;
    }

    public static string UTF8Decode(AnsiString S)
    {
      return S.Data == null ? "" : Encoding.UTF8.GetString(S.Data);
    }

    /// <summary>
    /// The last I/O error; CLR I/O raises exceptions instead, so there is none to report.
    /// </summary>
    public static int IOResult()
    {
      return 0;
    }

    /// <summary>
    /// A string as AnsiString bytes.
    /// </summary>
    public static byte[] ToAnsiData(string S)
    {
      return string.IsNullOrEmpty(S) ? null : Ansi.GetBytes(S);
    }

    /// <summary>
    /// AnsiString bytes as a string.
    /// </summary>
    public static string FromAnsiData(byte[] AData)
    {
      return AData == null ? "" : Ansi.GetString(AData);
    }

    /// <summary>
    /// Count AnsiString bytes from the 1-based Index, clamped.
    /// </summary>
    public static byte[] Copy(byte[] AData, int Index, int Count)
    {
      int Len = AData == null ? 0 : AData.Length;
      if (Index < 1)
        Index = 1;
      if (Index > Len || Count <= 0)
        return null;
      byte[] Result = new byte[global::System.Math.Min(Count, Len - Index + 1)];
      global::System.Array.Copy(AData, Index - 1, Result, 0, Result.Length);
      return Result;
    }
  }
}
