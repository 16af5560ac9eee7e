// Stand-in for the Delphi for .NET runtime (Borland.Delphi.System): metaclasses (class
// references) and the class helpers that TObject and Exception get in Delphi.
namespace Borland.Delphi
{
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Delphi's TClass ("class of TObject"), the root of every metaclass: FInstanceTypeHandle names
  /// the class it describes, FClassParent its parent's metaclass where one is set. The virtual
  /// constructor makes a new instance of it.
  /// </summary>
  public class TClass
  {
    protected internal RuntimeTypeHandle FInstanceTypeHandle;
    protected internal TClass FClassParent;

    public virtual object NewInstance()
    {
      return Activator.CreateInstance(TObjectHelper.ClassInfo(this));
    }

    public TClass()
    {
    }

    internal TClass(Type AType)
    {
      FInstanceTypeHandle = AType.TypeHandle;
    }
  }

  /// <summary>
  /// TObject's methods for any CLR object; the class methods answer for the type that Self
  /// describes.
  /// </summary>
  public static class TObjectHelper
  {
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance |
      BindingFlags.Static | BindingFlags.IgnoreCase;

    public static void Free(object Self)
    {
      IDisposable Disposable = Self as IDisposable;
      if (Disposable != null)
        Disposable.Dispose();
    }

    public static TClass ClassType(object Self)
    {
      return new TClass(Self.GetType());
    }

    public static Type ClassInfo(TClass Self)
    {
      return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
    }

    public static string ClassName(TClass Self)
    {
      return ClassInfo(Self).Name;
    }

    public static bool ClassNameIs(TClass Self, [In] string Name)
    {
      return string.Compare(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase) == 0;
    }

    /// <summary>
    /// The metaclass set as FClassParent, else one for the CLR base type; null for Object.
    /// </summary>
    public static TClass ClassParent(TClass Self)
    {
      if (Self.FClassParent != null)
        return Self.FClassParent;
      Type Parent = ClassInfo(Self).BaseType;
      return Parent == null ? null : new TClass(Parent);
    }

    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return AClass != null && ClassInfo(AClass).IsAssignableFrom(ClassInfo(Self));
    }

    /// <summary>
    /// The first method of that name (any case), or null.
    /// </summary>
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      MemberInfo[] Found = ClassInfo(Self).GetMember(AName, MemberTypes.Method, Members);
      return Found.Length == 0 ? null : Found[0];
    }

    /// <summary>
    /// The name of a method of the class, or "" when ACode is none of its methods.
    /// </summary>
    public static string MethodName(TClass Self, MemberInfo ACode)
    {
      if (ACode == null || !ACode.DeclaringType.IsAssignableFrom(ClassInfo(Self)))
        return "";
      return ACode.Name;
    }

    /// <summary>
    /// The value of the instance field of that name (any case), or null when there is none.
    /// </summary>
    public static object FieldAddress(object Self, [In] string AName)
    {
      FieldInfo Field = Self.GetType().GetField(AName, Members & ~BindingFlags.Static);
      return Field == null ? null : Field.GetValue(Self);
    }

    /// <summary>
    /// No class here declares a message handler, so every message goes to the default handler,
    /// which leaves it as it is.
    /// </summary>
    public static void Dispatch(object Self, ref object Message)
    {
    }
  }

  /// <summary>
  /// Delphi's Exception constructors and members for CLR exceptions.
  /// </summary>
  public static class ExceptionHelper
  {
    /// <summary>
    /// A new exception of the class Self describes, with the message formatted by SysUtils.Format.
    /// </summary>
    public static Exception CreateFmt(TClass Self, [In] string Msg, [In] params object[] Args)
    {
      return Create(Self, Borland.Vcl.Units.SysUtils.Format(Msg, Args));
    }

    /// <summary>
    /// The help context is kept in the exception's Data under "HelpContext".
    /// </summary>
    public static Exception CreateHelp(TClass Self, [In] string Msg, int AHelpContext)
    {
      Exception Result = Create(Self, Msg);
      Result.Data["HelpContext"] = AHelpContext;
      return Result;
    }

    public static Exception CreateFmtHelp(TClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
    {
      return CreateHelp(Self, Borland.Vcl.Units.SysUtils.Format(Msg, Args), AHelpContext);
    }

    static Exception Create(TClass Self, string Msg)
    {
      return (Exception)Activator.CreateInstance(TObjectHelper.ClassInfo(Self), Msg);
    }

    public static int HResult(Exception Self)
    {
      return Self.HResult;
    }
  }
}
