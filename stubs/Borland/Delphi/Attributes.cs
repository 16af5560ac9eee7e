// Stand-in for the Delphi for .NET runtime (Borland.Delphi.System): the attributes the compiled
// units carry. They mark Delphi metadata only and change nothing at run time.
namespace Borland.Delphi
{
  using System;

  public enum TMethodKind
  {
    mkClassProcedure
  }

  public enum CallConvention
  {
    Delphi
  }

  /// <summary>
  /// Names the Delphi unit a class was compiled from.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TUnitNameAttribute : Attribute
  {
    public readonly string UnitName;

    public TUnitNameAttribute(string AUnitName)
    {
      UnitName = AUnitName;
    }
  }

  /// <summary>
  /// Names the type a Delphi type alias stands for.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TAliasAttribute : Attribute
  {
    public readonly Type AliasType;

    public TAliasAttribute(Type AType)
    {
      AliasType = AType;
    }
  }

  /// <summary>
  /// Names the Delphi type of a parameter or result whose CLR type differs.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TAliasTypeAttribute : Attribute
  {
    public readonly Type AliasType;

    public TAliasTypeAttribute(Type AType)
    {
      AliasType = AType;
    }
  }

  /// <summary>
  /// Marks a static method as a Delphi class method or gives its calling convention.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class TMethodAttribute : Attribute
  {
    public readonly TMethodKind MethodKind;
    public readonly CallConvention Convention;

    public TMethodAttribute(TMethodKind AMethodKind)
    {
      MethodKind = AMethodKind;
    }

    public TMethodAttribute(CallConvention AConvention)
    {
      Convention = AConvention;
    }
  }
}
