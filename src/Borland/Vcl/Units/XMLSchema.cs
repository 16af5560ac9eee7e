/*
 * Publishes the XML Schema namespace URI. Its static constructor first runs the class constructors
 * of the units it depends on, including the document helpers and the schema tag tables, and then
 * calls the empty XmlInit.
 */
namespace Borland.Vcl.Units {
  using System.Runtime.CompilerServices;

  public sealed class XmlSchema {
    /// <summary>
    /// A public static field that is not readonly, so any code can reassign it.
    /// </summary>
    public static string XMLSchemaURI = "http://www.w3.org/2001/XMLSchema";
    static XmlSchema() { 
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlSchemaTags).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
      XmlSchema.XmlInit();
    }
    public static void XmlInit() {
    }
  }
}
