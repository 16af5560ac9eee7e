// Stand-in for the Delphi for .NET runtime (Borland.Delphi.System): the value types the compiled
// units use (TDateTime, AnsiString, WordBool) and the base of the unique type modifiers.
namespace Borland.Delphi
{
  using System;

  /// <summary>
  /// Delphi date and time value; converts both ways with DateTime.
  /// </summary>
  public struct TDateTime
  {
    private DateTime FValue;

    public static explicit operator DateTime(TDateTime AValue)
    {
      return AValue.FValue;
    }

    public static explicit operator TDateTime(DateTime AValue)
    {
      TDateTime Result;
      Result.FValue = AValue;
      return Result;
    }
  }

  /// <summary>
  /// Delphi AnsiString: one byte a character, held in Data.
  /// </summary>
  public struct AnsiString
  {
    public byte[] Data;
  }

  /// <summary>
  /// Delphi WordBool: 0 is false, any other value true; true is written as -1.
  /// </summary>
  public struct WordBool
  {
    private short FValue;

    public static explicit operator short(WordBool AValue)
    {
      return AValue.FValue;
    }

    public static explicit operator WordBool(short AValue)
    {
      WordBool Result;
      Result.FValue = AValue;
      return Result;
    }
  }

  /// <summary>
  /// Base of the Delphi types declared as "type TDateTime" (TDate, TTime); they hold no data.
  /// </summary>
  public class TUniqueTypeModifier
  {
  }
}
