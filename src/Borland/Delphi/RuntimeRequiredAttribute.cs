/*
 * Declares an attribute that can be placed several times on an assembly or module, each use naming
 * a type. It comes with a nested metaclass object that holds the attribute's type handle and can
 * construct the attribute. The static constructors chain, so first use of the metaclass runs the
 * attribute's class constructor, which in turn runs the System unit's.
 */
namespace Borland.Delphi
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module,
    AllowMultiple = true)]
  [TUnitName("Borland.Delphi.System")]
  public class RuntimeRequiredAttribute : Attribute
  {
    public RuntimeRequiredAttribute(Type AType)
      : base()
    {
    }

    [ComVisible(false), CLSCompliant(false)]
    public class RuntimeRequiredAttributeClass : TClass
    {
      public static RuntimeRequiredAttributeClass Instance = new RuntimeRequiredAttributeClass();

      public RuntimeRequiredAttributeClass()
        : base()
      {
        FInstanceTypeHandle = typeof(RuntimeRequiredAttribute).TypeHandle;
      }

      static RuntimeRequiredAttributeClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(RuntimeRequiredAttribute).TypeHandle);
      }

      public virtual object CreateInstance(Type AType)
      {
        return new RuntimeRequiredAttribute(AType);
      }
    }

    static RuntimeRequiredAttribute()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
    }
  }
}
