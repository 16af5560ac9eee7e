/*
 * Holds two tables of XML Schema type names once its static constructor has initialized the system
 * unit.
 */
namespace Borland.Vcl.Units {
  using System.Runtime.CompilerServices;

  public sealed class XmlSchemaTags {
    static XmlSchemaTags() { 
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      XmlSchemaTags.XmlInit();
    }
    /// <summary>
    /// Built-in XML Schema datatype names: the primitive types first, then the derived string and
    /// integer types, ending with anySimpleType and anyType.
    /// </summary>
    public static readonly string[] BuiltInTypeNames = new string[] {"string", "boolean", "decimal", "float", "double", "duration", "dateTime", "time", "date", "gYearMonth", "gYear", "gMonthDay", "gDay", "gMonth", "hexBinary", "base64Binary", "anyURI", "QName", "NOTATION", "normalizedString", "token", "language", "IDREFS", "ENTITIES", "NMTOKEN", "NMTOKENS", "Name", "NCName", "ID", "IDREF", "ENTITY", "integer", "nonPositiveInteger", "negativeInteger", "long", "int", "short", "byte", "nonNegativeInteger", "unsignedLong", "unsignedInt", "unsignedShort", "unsignedByte", "positiveInteger", "anySimpleType", "anyType"};
    
    /// <summary>
    /// Type names kept apart from the built-in list; none of them appears in it.
    /// </summary>
    public static readonly string[] LegacyTypeNames = new string[] {"timeDuration", "binary", "uriReference", "timeInstant", "recurringDate", "recurringDay", "month", "year", "timePeriod", "recurringDuration", "century"};
    
    public static void XmlInit() {
    }
  }
}
