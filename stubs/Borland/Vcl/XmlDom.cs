// Stand-in for the Delphi for .NET runtime (Borland.Vcl.XmlDom, XmlIntf, XMLDoc, ClrXmlDom): the
// DOM interfaces, the document wrapper over System.Xml and the XML document types that the
// compiled units in src/Borland use.
namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Xml;
  using Borland.Delphi;
  using Borland.Vcl.Units;

  public enum TNodeType
  {
    ntReserved, ntElement, ntAttribute, ntText, ntCData, ntEntityRef, ntEntity, ntProcessingInstr,
    ntComment, ntDocument, ntDocType, ntDocFragment, ntNotation
  }

  public enum TNodeChange
  {
    ncAddAttribute, ncRemoveAttribute
  }

  public enum TXMLEncodingType
  {
    xetUnknown, xetUCS_4BE, xetUCS_4LE, xetUCS_4Order2134, xetUCS_4Order3412, xetUTF_16BE,
    xetUTF_16LE, xetUTF_8, xetUCS_4Like, xetUTF_16BELike, xetUTF_16LELike, xetUTF_8Like,
    xetEBCDICLike
  }

  /// <summary>
  /// A DOM wrapper that can hand out the System.Xml node it wraps.
  /// </summary>
  public interface XmlNodeRef
  {
    XmlNode GetXMLDOMNode();
  }

  public interface IDOMNode
  {
    IDOMNode insertBefore(IDOMNode newChild, IDOMNode refChild);
    IDOMNode replaceChild(IDOMNode newChild, IDOMNode oldChild);
    IDOMNode removeChild(IDOMNode childNode);
    IDOMNode appendChild(IDOMNode newChild);
    WordBool hasChildNodes();
    IDOMNode cloneNode(WordBool deep);
    void normalize();
    WordBool supports(string feature, string version);
  }

  public interface IDOMNodeEx
  {
    void transformNode(IDOMNode stylesheet, IDOMDocument output);
  }

  public interface IDOMNodeSelect
  {
    IDOMNode selectNode(string nodePath);
    IDOMNodeList selectNodes(string nodePath);
  }

  public interface IDOMNodeList
  {
  }

  public interface IDOMNamedNodeMap
  {
  }

  public interface IDOMDocument : IDOMNode
  {
    IDOMNode createElement(string tagName);
    IDOMNode createElementNS(string namespaceURI, string qualifiedName);
    IDOMNode createAttribute(string name);
    IDOMNode createAttributeNS(string namespaceURI, string qualifiedName);
    IDOMNode createTextNode(string data);
    IDOMNode createCDATASection(string data);
    IDOMNode createEntityReference(string name);
    IDOMNode createProcessingInstruction(string target, string data);
    IDOMNode createComment(string data);
    IDOMNode createDocumentFragment();
  }

  public interface IDOMPersist
  {
    void loadFromStream(Stream stream);
  }

  public interface IXMLDocument
  {
    bool Active { get; set; }
    string Version { get; set; }
  }

  /// <summary>
  /// Wraps an XmlDocument: creates its nodes and loads it from a stream.
  /// </summary>
  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMDocument : TCLRDOMNode, IDOMDocument, IDOMPersist
  {
    public TCLRDOMDocument(XmlDocument ADocument)
      : base(ADocument)
    {
    }

    public XmlDocument CLRDocument
    {
      get { return (XmlDocument)FCLRNode; }
    }

    public IDOMNode createElement(string tagName)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateElement(tagName));
    }

    public IDOMNode createElementNS(string namespaceURI, string qualifiedName)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateElement(qualifiedName, namespaceURI));
    }

    public IDOMNode createAttribute(string name)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateAttribute(name));
    }

    public IDOMNode createAttributeNS(string namespaceURI, string qualifiedName)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateAttribute(qualifiedName, namespaceURI));
    }

    public IDOMNode createTextNode(string data)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateTextNode(data));
    }

    public IDOMNode createCDATASection(string data)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateCDataSection(data));
    }

    public IDOMNode createEntityReference(string name)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateEntityReference(name));
    }

    public IDOMNode createProcessingInstruction(string target, string data)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateProcessingInstruction(target, data));
    }

    public IDOMNode createComment(string data)
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateComment(data));
    }

    public IDOMNode createDocumentFragment()
    {
      return ClrXmlDom.MakeNode(CLRDocument.CreateDocumentFragment());
    }

    public void loadFromStream(Stream stream)
    {
      CLRDocument.Load(stream);
    }
  }

  /// <summary>
  /// Wraps an XmlNamedNodeMap (an element's attributes).
  /// </summary>
  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMNamedNodeMap : TCLRDOMInterface, IDOMNamedNodeMap
  {
    internal XmlNamedNodeMap FCLRNamedNodeMap;

    public TCLRDOMNamedNodeMap(XmlNamedNodeMap ANamedNodeMap)
    {
      FCLRNamedNodeMap = ANamedNodeMap;
    }
  }

  /// <summary>
  /// An XML document; while Active it holds an XmlDocument, whose declaration gives the Version.
  /// </summary>
  [TUnitName("Borland.Vcl.XMLDoc")]
  public class TXMLDocument : Component, IXMLDocument
  {
    XmlDocument FDocument;

    /// <summary>
    /// The owner is ignored in this stub, unlike Delphi's TComponent constructor, which adds the
    /// new component to AOwner's Components list.
    /// </summary>
    public TXMLDocument(Component AOwner)
    {
    }

    public bool Active
    {
      get { return FDocument != null; }
      set { FDocument = value ? (FDocument ?? new XmlDocument()) : null; }
    }

    public string Version
    {
      get
      {
        XmlDeclaration Decl = Active ? FDocument.FirstChild as XmlDeclaration : null;
        return Decl == null ? "" : Decl.Version;
      }
      set
      {
        XmlDeclaration Decl = FDocument.CreateXmlDeclaration(value, null, null);
        if (FDocument.FirstChild is XmlDeclaration)
          FDocument.ReplaceChild(Decl, FDocument.FirstChild);
        else
          FDocument.PrependChild(Decl);
      }
    }
  }

  [TUnitName("Borland.Vcl.XMLDoc")]
  public class TXMLNode
  {
    public class TXMLNodeClass : TClass
    {
      public TXMLNodeClass()
      {
        FInstanceTypeHandle = typeof(TXMLNode).TypeHandle;
      }
    }
  }

  [TUnitName("Borland.Vcl.XMLDoc")]
  public class EXMLDocError : Exception
  {
    public EXMLDocError(string message)
      : base(message)
    {
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static Exception CreateFmt(EXMLDocErrorClass Self, [In] string Msg, [In] params object[] Args)
    {
      return ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    public class EXMLDocErrorClass : TClass
    {
      public static EXMLDocErrorClass Instance = new EXMLDocErrorClass();

      public EXMLDocErrorClass()
      {
        FInstanceTypeHandle = typeof(EXMLDocError).TypeHandle;
      }

      static EXMLDocErrorClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(EXMLDocError).TypeHandle);
      }
    }
  }
}
