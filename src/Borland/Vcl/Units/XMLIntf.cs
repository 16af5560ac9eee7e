/*
 * Supplies node type display names once its static constructor has initialized the units it
 * depends on.
 */
namespace Borland.Vcl.Units {
  using System;
  using System.Runtime.CompilerServices;

  public sealed class XmlIntf {
    static XmlIntf() { 
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
      XmlIntf.XmlInit();
    }
    /// <summary>
    /// Each name sits at its W3C DOM node type number, from Element at 1 to Notation at 12, and
    /// index 0 is empty.
    /// </summary>
    public static readonly string[] NodeTypeNames = new string[] {"", "Element", "Attribute", "Text", "CDATASection", "EntityRef", "Entity", "ProcessingInstr", "Comment", "Document", "DocumentType", "DocumentFragment", "Notation"};
    
    public static void XmlInit() {
    }
  }
}
