/*
 * Adapts the System.Xml object model to the IDOM interfaces: TCLRDOMNode wraps one XmlNode and
 * TCLRDOMNodeList wraps one XmlNodeList, and every read or edit is forwarded to the wrapped
 * object. Nodes coming back from System.Xml pass through ClrXmlDom.MakeNode or MakeNodeList, and
 * interface arguments going in are unwrapped with ClrXmlDom.GetCLRNode, so callers hold only
 * interface references. Child lists, attribute maps and the owner document are wrapped on first
 * request and then reused. TCLRDOMInterface supplies the Delphi object methods shared by both
 * wrappers, and each class has a metaclass singleton whose static constructor makes the owning
 * class, and through it the ClrXmlDom unit, initialise.
 */
namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Xml;
  using System.Xml.Xsl;
  using System.Xml.XPath;
  using Borland.Delphi;
  using Borland.Vcl.Units;

  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMNode : TCLRDOMInterface,
    XmlNodeRef, IDOMNode, IDOMNodeEx, IDOMNodeSelect
  {
    #region Fields
    /// <summary>
    /// The wrapped node, set by the constructor and read through CLRNode by the members below.
    /// </summary>
    internal XmlNode FCLRNode;
    /// <summary>
    /// FChildNodes, FAttributes and FOwnerDocument are caches filled by their getters on first
    /// access and not reset anywhere in this class.
    /// </summary>
    internal IDOMNodeList FChildNodes;
    internal IDOMNamedNodeMap FAttributes;
    internal IDOMDocument FOwnerDocument;
    #endregion

    #region Properties
    [Browsable(false)]
    public XmlNode CLRNode
    {
      get
      {
        return FCLRNode;
      }
    }
    #endregion

    #region Methods
    protected internal XmlNode GetXMLDOMNode()
    {
      return CLRNode;
    }

    /// <summary>
    /// Explicit XmlNodeRef implementation, so code holding only that interface can reach the
    /// underlying XmlNode.
    /// </summary>
    XmlNode XmlNodeRef.GetXMLDOMNode()
    {
      return this.GetXMLDOMNode();
    }

    protected internal string get_nodeName()
    {
      return CLRNode.Name;
    }

    protected internal string get_nodeValue()
    {
      return CLRNode.Value;
    }

    protected internal void set_nodeValue(string value)
    {
      CLRNode.Value = value;
    }

    protected internal ushort get_nodeType()
    {
      // Casts the XmlNodeType enum straight to ushort, so the number returned is System.Xml's own
      // enum value.
      return (ushort)CLRNode.NodeType;
    }

    protected internal IDOMNode get_parentNode()
    {
      return ClrXmlDom.MakeNode(CLRNode.ParentNode);
    }

    protected internal IDOMNodeList get_childNodes()
    {
      // Built once; later calls return the same wrapper object.
      if (FChildNodes == null)
      {
        FChildNodes = ClrXmlDom.MakeNodeList(CLRNode.ChildNodes);
      }
      return FChildNodes;
    }

    protected internal IDOMNode get_firstChild()
    {
      return ClrXmlDom.MakeNode(CLRNode.FirstChild);
    }

    protected internal IDOMNode get_lastChild()
    {
      return ClrXmlDom.MakeNode(CLRNode.LastChild);
    }

    protected internal IDOMNode get_previousSibling()
    {
      return ClrXmlDom.MakeNode(CLRNode.PreviousSibling);
    }

    protected internal IDOMNode get_nextSibling()
    {
      return ClrXmlDom.MakeNode(CLRNode.NextSibling);
    }

    protected internal IDOMNamedNodeMap get_attributes()
    {
      // Nodes whose Attributes collection is null (in System.Xml, those that are not elements)
      // leave the field null, so null is returned and the check repeats on every call.
      if (FAttributes == null && CLRNode.Attributes != null)
      {
        FAttributes = ClrXmlDom.MakeNamedNodeMap(CLRNode.Attributes);
      }
      return FAttributes;
    }

    protected internal IDOMDocument get_ownerDocument()
    {
      // A document node's own OwnerDocument is null in System.Xml; null is then returned.
      if (FOwnerDocument == null && CLRNode.OwnerDocument != null)
      {
        FOwnerDocument = new TCLRDOMDocument(CLRNode.OwnerDocument);
      }
      return FOwnerDocument;
    }

    protected internal string get_namespaceURI()
    {
      return CLRNode.NamespaceURI;
    }

    protected internal string get_prefix()
    {
      return CLRNode.Prefix;
    }

    protected internal string get_localName()
    {
      return CLRNode.LocalName;
    }

    protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild)
    {
      // Both arguments are unwrapped before the call and the returned node is rewrapped;
      // exceptions from XmlNode.InsertBefore, such as a refChild that is not a child of this node,
      // reach the caller unchanged.
      return ClrXmlDom.MakeNode(CLRNode.InsertBefore(ClrXmlDom.GetCLRNode(newChild),
        ClrXmlDom.GetCLRNode(refChild)));
    }

    IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
    {
      return this.insertBefore(newChild, refChild);
    }

    protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild)
    {
      return ClrXmlDom.MakeNode(
        CLRNode.ReplaceChild(ClrXmlDom.GetCLRNode(newChild), ClrXmlDom.GetCLRNode(oldChild)));
    }

    IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
    {
      return this.replaceChild(newChild, oldChild);
    }

    protected internal IDOMNode removeChild([In] IDOMNode childNode)
    {
      return ClrXmlDom.MakeNode(CLRNode.RemoveChild(ClrXmlDom.GetCLRNode(childNode)));
    }

    IDOMNode IDOMNode.removeChild(IDOMNode childNode)
    {
      return this.removeChild(childNode);
    }

    protected internal IDOMNode appendChild([In] IDOMNode newChild)
    {
      XmlNode xnNewChild = ClrXmlDom.GetCLRNode(newChild);

      XmlNode xnChild = CLRNode.AppendChild(xnNewChild);
      // When System.Xml returns the very node it was given, the caller's own wrapper is handed
      // back, so the result is reference-equal to newChild; any other result is wrapped anew.
      if (ReferenceEquals(xnChild, xnNewChild))
      {
        return newChild;
      }
      else
      {
        return ClrXmlDom.MakeNode(xnChild);
      }
    }

    IDOMNode IDOMNode.appendChild(IDOMNode newChild)
    {
      return this.appendChild(newChild);
    }

    protected internal WordBool hasChildNodes()
    {
      // A true WordBool is -1: true gives -(1) = -1 and false gives -(0) = 0, cast to short and
      // then to WordBool.
      return (WordBool)(short)-(CLRNode.HasChildNodes ? 1 : 0);
    }

    WordBool IDOMNode.hasChildNodes()
    {
      return this.hasChildNodes();
    }

    protected internal IDOMNode cloneNode(WordBool deep)
    {
      // Any nonzero WordBool, not only -1, asks for a deep copy; the clone has no parent and is
      // wrapped before return.
      return ClrXmlDom.MakeNode(CLRNode.CloneNode((short)deep != 0));
    }

    IDOMNode IDOMNode.cloneNode(WordBool deep)
    {
      return this.cloneNode(deep);
    }

    protected internal void normalize()
    {
      CLRNode.Normalize();
    }

    void IDOMNode.normalize()
    {
      this.normalize();
    }

    protected internal WordBool supports([In] string feature, [In] string version)
    {
      // Uses the same -1/0 encoding as hasChildNodes for the result of XmlNode.Supports.
      return (WordBool)(short)-(CLRNode.Supports(feature, version) ? 1 : 0);
    }

    WordBool IDOMNode.supports(string feature, string version)
    {
      return this.supports(feature, version);
    }

    protected internal string get_text()
    {
      return CLRNode.InnerText;
    }

    protected internal string get_xml()
    {
      return CLRNode.OuterXml;
    }

    protected internal void transformNode([In] IDOMNode stylesheet, ref string output)
    {
      // A new XslTransform is created and loaded from the stylesheet node on every call, so
      // nothing carries over between transformations.
      XslTransform xst = new XslTransform();
      xst.Load(ClrXmlDom.GetCLRNode(stylesheet));

      TextWriter twOutput = new StringWriter();
      // Transforms this node with no XSLT argument list; the text result replaces whatever the
      // caller passed in output.
      xst.Transform(this.CLRNode, null, twOutput);

      output = twOutput.ToString();
    }

    protected internal void transformNode([In] IDOMNode stylesheet, [In] IDOMDocument output)
    {
      XslTransform xst = new XslTransform();
      xst.Load(ClrXmlDom.GetCLRNode(stylesheet));

      // The result is written to a memory stream so that output can parse it as a document.
      MemoryStream msOut = new MemoryStream();

      xst.Transform(this.CLRNode, null, msOut);

      // Writing leaves the stream positioned at its end, so rewinding to 0 lets loadFromStream
      // read from the start. The cast requires output to implement IDOMPersist, or an
      // InvalidCastException is thrown.
      msOut.Position = 0;
      ((IDOMPersist)output).loadFromStream(msOut);
    }

    void IDOMNodeEx.transformNode(IDOMNode stylesheet, IDOMDocument output)
    {
      this.transformNode(stylesheet, output);
    }

    protected internal IDOMNode selectNode([In] string nodePath)
    {
      // SelectSingleNode yields null when the XPath matches nothing, and that null is returned
      // directly rather than passed to MakeNode.
      XmlNode xn = CLRNode.SelectSingleNode(nodePath);
      if (xn != null)
        return ClrXmlDom.MakeNode(xn);
      else
        return null;
    }

    IDOMNode IDOMNodeSelect.selectNode(string nodePath)
    {
      return this.selectNode(nodePath);
    }

    protected internal IDOMNodeList selectNodes([In] string nodePath)
    {
      // A null list from System.Xml is returned as null; otherwise the list is wrapped.
      XmlNodeList xnl = CLRNode.SelectNodes(nodePath);
      if (xnl != null)
        return ClrXmlDom.MakeNodeList(xnl);
      else
        return null;
    }

    IDOMNodeList IDOMNodeSelect.selectNodes(string nodePath)
    {
      return this.selectNodes(nodePath);
    }

    protected internal void set_text([In] string Value)
    {
      // Setting InnerText replaces the node's children with a single text node.
      CLRNode.InnerText = Value;
    }
    #endregion

    #region Constructor
    public TCLRDOMNode(XmlNode ANode)
      : base()
    {
      // The node is stored as given; members that read from it throw NullReferenceException if it
      // is null.
      FCLRNode = ANode;
    }
    #endregion

    /// <summary>
    /// Runs the ClrXmlDom unit's class constructor before this class is first used.
    /// </summary>
    static TCLRDOMNode()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.ClrXmlDom).TypeHandle);
    }

    [ComVisible(false), CLSCompliant(false)]
    public class TCLRDOMNodeClass : TCLRDOMInterface.TCLRDOMInterfaceClass
    {
      public static new TCLRDOMNodeClass Instance = new TCLRDOMNodeClass();

      public TCLRDOMNodeClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TCLRDOMNode).TypeHandle;
        FClassParent = TCLRDOMInterface.TCLRDOMInterfaceClass.Instance;
      }

      static TCLRDOMNodeClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMNode).TypeHandle);
      }

      /// <summary>
      /// Lets code holding only the metaclass wrap a given XmlNode.
      /// </summary>
      public virtual object CreateInstance(XmlNode ANode)
      {
        return new TCLRDOMNode(ANode);
      }
    }
  }

  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMInterface
  {
    /// <summary>
    /// Delphi TObject-style members, each forwarding to TObjectHelper; the class-level ones take
    /// the metaclass as Self in place of an instance.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static string ClassName(TCLRDOMInterfaceClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static bool ClassNameIs(TCLRDOMInterfaceClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TCLRDOMInterfaceClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static Type ClassInfo(TCLRDOMInterfaceClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static bool InheritsFrom(TCLRDOMInterfaceClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static System.Reflection.MemberInfo MethodAddress(TCLRDOMInterfaceClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodKind.mkClassProcedure)]
    public static string MethodName(TCLRDOMInterfaceClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    [ComVisible(false), CLSCompliant(false)]
    public class TCLRDOMInterfaceClass : TClass
    {
      public static TCLRDOMInterfaceClass Instance = new TCLRDOMInterfaceClass();

      public TCLRDOMInterfaceClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TCLRDOMInterface).TypeHandle;
      }

      static TCLRDOMInterfaceClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMInterface).TypeHandle);
      }

      public virtual object CreateInstance()
      {
        return new TCLRDOMInterface();
      }
    }

    static TCLRDOMInterface()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
    }
  }

  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMNodeList : TCLRDOMInterface, IDOMNodeList
  {
    #region Fields
    internal XmlNodeList FCLRNodeList;
    #endregion

    #region Properties
    [Browsable(false)]
    public XmlNodeList CLRNodeList
    {
      get
      {
        return FCLRNodeList;
      }
    }
    #endregion

    #region Methods
    protected internal IDOMNode get_item(int index)
    {
      // Each read passes the item through MakeNode; XmlNodeList.Item returns null for an index at
      // or beyond Count rather than throwing.
      return ClrXmlDom.MakeNode(CLRNodeList.Item(index));
    }

    protected internal int get_length()
    {
      return CLRNodeList.Count;
    }
    #endregion

    #region Constructor
    public TCLRDOMNodeList(XmlNodeList ANodeList)
      : base()
    {
      FCLRNodeList = ANodeList;
    }
    #endregion

    static TCLRDOMNodeList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.ClrXmlDom).TypeHandle);
    }

    [ComVisible(false), CLSCompliant(false)]
    public class TCLRDOMNodeListClass : TCLRDOMInterface.TCLRDOMInterfaceClass
    {
      public static new TCLRDOMNodeListClass Instance = new TCLRDOMNodeListClass();

      public TCLRDOMNodeListClass()
        : base()
      {
        // Same pattern as TCLRDOMNodeClass: records the list type and links to the base metaclass
        // as its parent.
        FInstanceTypeHandle = typeof(TCLRDOMNodeList).TypeHandle;
        FClassParent = TCLRDOMInterface.TCLRDOMInterfaceClass.Instance;
      }

      static TCLRDOMNodeListClass()
      {
        RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMNodeList).TypeHandle);
      }

      public virtual object CreateInstance(XmlNodeList ANodeList)
      {
        return new TCLRDOMNodeList(ANodeList);
      }
    }
  }
}
