// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Classes, Borland.Vcl.IniFiles): string
// lists, INI files and streams, as far as the compiled units call them.
namespace Borland.Vcl
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using Borland.Delphi;

  /// <summary>
  /// A list of lines, read from and written to text files in the platform's default encoding.
  /// </summary>
  public class TStrings
  {
    protected List<string> FLines = new List<string>();

    public int Add(string S)
    {
      FLines.Add(S);
      return FLines.Count - 1;
    }

    /// <summary>
    /// Every line followed by a line break; setting it splits the text into lines.
    /// </summary>
    public string Text
    {
      get
      {
        StringBuilder Result = new StringBuilder();
        foreach (string Line in FLines)
          Result.Append(Line).Append(Environment.NewLine);
        return Result.ToString();
      }
      set
      {
        FLines.Clear();
        StringReader Reader = new StringReader(value ?? "");
        for (string Line = Reader.ReadLine(); Line != null; Line = Reader.ReadLine())
          FLines.Add(Line);
      }
    }

    public void LoadFromFile(string FileName)
    {
      Text = File.ReadAllText(FileName, Encoding.Default);
    }

    public void SaveToFile(string FileName)
    {
      File.WriteAllText(FileName, Text, Encoding.Default);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }

  public class TStringList : TStrings
  {
  }

  /// <summary>
  /// An INI file: WriteString sets Ident in [Section], adding the section or the line where
  /// they are missing, and writes the file at once.
  /// </summary>
  public class TIniFile
  {
    readonly string FFileName;

    public TIniFile(string FileName)
    {
      FFileName = FileName;
    }

    public void WriteString(string Section, string Ident, string Value)
    {
      List<string> Lines = new List<string>();
      if (File.Exists(FFileName))
        Lines.AddRange(File.ReadAllLines(FFileName, Encoding.Default));
      string Entry = Ident + "=" + Value;
      int Start = Lines.FindIndex(L => string.Equals(L.Trim(), "[" + Section + "]",
        StringComparison.OrdinalIgnoreCase));
      if (Start < 0)
      {
        Lines.Add("[" + Section + "]");
        Lines.Add(Entry);
      }
      else
      {
        int i = Start + 1;
        while (i < Lines.Count && !Lines[i].TrimStart().StartsWith("[") && !IsEntry(Lines[i], Ident))
          i++;
        if (i < Lines.Count && IsEntry(Lines[i], Ident))
          Lines[i] = Entry;
        else
          Lines.Insert(i, Entry);
      }
      File.WriteAllLines(FFileName, Lines.ToArray(), Encoding.Default);
    }

    static bool IsEntry(string Line, string Ident)
    {
      int Eq = Line.IndexOf('=');
      return Eq > 0 && string.Equals(Line.Substring(0, Eq).Trim(), Ident, StringComparison.OrdinalIgnoreCase);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }

  public enum TSeekOrigin
  {
    soBeginning
  }

  /// <summary>
  /// A Delphi stream over a CLR stream.
  /// </summary>
  public class TStream
  {
    readonly Stream FStream;

    public TStream(Stream AStream)
    {
      FStream = AStream;
    }

    public long Position
    {
      get { return FStream.Position; }
      set { FStream.Position = value; }
    }

    public long Seek(long Offset, TSeekOrigin Origin)
    {
      return FStream.Seek(Offset, SeekOrigin.Begin);
    }

    /// <summary>
    /// Reads up to Count bytes into the start of Buffer and gives how many it read.
    /// </summary>
    public int Read(ref byte[] Buffer, int Count)
    {
      return FStream.Read(Buffer, 0, Count);
    }
  }
}
