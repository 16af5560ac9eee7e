/*
 * Declares a web-service data type whose public fields Offset, Length, MD5 and Data are placed in
 * the tempuri.org namespace for XML serialization. A nested metaclass, TDataChunkClass, exposes
 * one shared Instance, and its NewInstance builds a fresh TDataChunk. Static construction is
 * chained: the metaclass's class constructor runs TDataChunk's, which in turn runs the cs5svc1
 * unit's, so unit setup comes before use through either type. Every remaining member forwards to
 * Borland.Delphi.TObjectHelper, passing the instance or the metaclass as Self.
 */
namespace cs5svc1 {
  using System;
  using System.Windows.Forms;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("cs5svc1.cs5svc1")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
  public class TDataChunk
  {
    /// <summary>
    /// These are public fields rather than properties, so the XML serializer writes each one as an
    /// element; nothing here checks how they relate to each other.
    /// </summary>
    public uint Offset;
    public uint Length;
    public string MD5;
    public int[] Data;
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public class TDataChunkClass : Borland.Delphi.TClass {
      public TDataChunkClass() : base() {
        // Recording TDataChunk's type handle ties this metaclass to the instance type it
        // describes.
        FInstanceTypeHandle = typeof(TDataChunk).TypeHandle;

      }
      /// <summary>
      /// This field initializer runs before the static constructor body, so this object is built
      /// first and the outer class constructor is triggered afterwards.
      /// </summary>
      public static TDataChunk.TDataChunkClass Instance = new TDataChunk.TDataChunkClass();
      static TDataChunkClass() {
        // Running the outer type's class constructor first means the unit is initialized before
        // any metaclass call goes through Instance.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataChunk).TypeHandle);
      }
      public override object NewInstance() {
        return new TDataChunk();
      }
    }
    static TDataChunk() {
      // Forces the unit's class constructor, which is empty, to run before TDataChunk is first
      // used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(cs5svc1.Units.cs5svc1).TypeHandle);
    }
    public TDataChunk() {
    }
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(TClass))]    
    public TClass ClassType() {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static
        System.String ClassName(TDataChunk.TDataChunkClass Self) {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static
        Boolean ClassNameIs(TDataChunk.TDataChunkClass Self, [System.Runtime.InteropServices.In] System.String Name) {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [return: TAliasType(typeof(TClass))]        
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static
        TClass ClassParent(TDataChunk.TDataChunkClass Self) {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static
        System.Type ClassInfo(TDataChunk.TDataChunkClass Self) {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static
        Boolean InheritsFrom(TDataChunk.TDataChunkClass Self, TClass AClass) {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static System.Reflection.MemberInfo MethodAddress(TDataChunk.TDataChunkClass Self, [System.Runtime.InteropServices.In] System.String AName) {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(Borland.Delphi.CallConvention.Delphi)]
    public static System.String MethodName(TDataChunk.TDataChunkClass Self, System.Reflection.MemberInfo ACode) {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    public Object FieldAddress([System.Runtime.InteropServices.In] System.String AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref Object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
