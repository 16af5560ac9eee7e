/*
 * Declares an exception type for component errors that also carries Delphi object behaviour. Its
 * class-level methods take an EComponentErrorClass metaclass as Self and hand it, with their other
 * arguments, to ExceptionHelper or TObjectHelper, while instance methods pass this. The nested
 * metaclass singleton records the exception's type handle and offers one CreateInstance overload
 * per public constructor, so code holding only the metaclass can build any of them. Static
 * constructors make the metaclass initialise the exception class, which first initialises the
 * Classes unit.
 */
namespace Borland.Vcl
{
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [TUnitName("Borland.Vcl.Classes")]
  public class EComponentError : Exception
  {
    /// <summary>
    /// Builds nothing itself: the metaclass, message and arguments go to ExceptionHelper.CreateFmt,
    /// and its result is returned by this method, not thrown.
    /// </summary>
    [TMethod(TMethodKind.mkClassProcedure)]
    public static Exception CreateFmt(EComponentErrorClass Self, [In] string Msg, [In] params object[] Args)
    {
      return ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static Exception CreateHelp(EComponentErrorClass Self, [In] string Msg, int AHelpContext)
    {
      return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }

    /// <summary>
    /// Unlike CreateFmt, Args here is not a params array, so callers must pass an explicit
    /// object[].
    /// </summary>
    [TMethod(TMethodKind.mkClassProcedure)]
    public static Exception CreateFmtHelp(EComponentErrorClass Self, [In] string Msg, [In] object[] Args,
      int AHelpContext)
    {
      return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }

    public int HResult()
    {
      return ExceptionHelper.HResult(this);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The class-level members below take the metaclass as Self, so they can be called without an
    /// exception instance.
    /// </summary>
    [TMethod(TMethodKind.mkClassProcedure)]
    public static string ClassName(EComponentErrorClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static bool ClassNameIs(EComponentErrorClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(EComponentErrorClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static Type ClassInfo(EComponentErrorClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static bool InheritsFrom(EComponentErrorClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static MemberInfo MethodAddress(EComponentErrorClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static string MethodName(EComponentErrorClass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref Object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    [ComVisible(false), CLSCompliant(false)]
    public class EComponentErrorClass : TClass
    {
      public static EComponentErrorClass Instance = new EComponentErrorClass();

      public EComponentErrorClass()
        : base()
      {
        FInstanceTypeHandle = typeof(EComponentError).TypeHandle;
      }

      static EComponentErrorClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(EComponentError).TypeHandle);
      }

      /// <summary>
      /// One overload per constructor below; each returns object, so callers cast the result.
      /// </summary>
      public virtual object CreateInstance()
      {
        return new EComponentError();
      }

      public virtual object CreateInstance(string message)
      {
        return new EComponentError(message);
      }

      public virtual object CreateInstance(string message,
        System.Exception innerException)
      {
        return new EComponentError(message, innerException);
      }
    }

    /// <summary>
    /// Runs the Classes unit's class constructor before this exception type is first used.
    /// </summary>
    static EComponentError()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.Classes).TypeHandle);
    }

    /// <summary>
    /// Each constructor matches a CreateInstance overload above; a constructor added without a
    /// matching overload cannot be reached through the metaclass.
    /// </summary>
    public EComponentError() : base() { }
    public EComponentError(string message) : base(message) { }
    public EComponentError(string message, System.Exception innerException) : base(message, innerException) { }
  }
}
