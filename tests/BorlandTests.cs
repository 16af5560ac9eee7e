/*
 * Exercises the Delphi-style XML DOM wrappers and the class-reference helpers. Small helpers wrap
 * a System.Xml document, unwrap DOM interfaces back to XmlNode, and cast nodes to the selection
 * interface. Each test drives one wrapper API and compares the resulting XML, exception message or
 * metadata with fixed expectations. The XmlDoc tests cover node creation by kind, new documents,
 * encoding detection on a stream, trimming of encoding declarations and error formatting. The
 * later tests check the metaclass singletons reached through Instance for naming, parentage,
 * reflection lookups, instance creation and exception construction.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using cs5svc1;
using Xunit;

public class BorlandTests
{
    /// <summary>
    /// Exposes the inherited get_parentNode and get_attributes results through public methods, so a
    /// test can call them on a node built directly from an XmlNode.
    /// </summary>
    class Probe : TCLRDOMNode
    {
        public Probe(XmlNode ANode) : base(ANode) { }
        public IDOMNode Parent() { return get_parentNode(); }
        public IDOMNamedNodeMap Attributes() { return get_attributes(); }
    }

    /// <summary>
    /// Passing null skips LoadXml and leaves the document empty. Tests use such a document either
    /// as the owner of new nodes or as the target of a transform.
    /// </summary>
    static TCLRDOMDocument Doc(string xml)
    {
        var d = new XmlDocument();
        if (xml != null)
            d.LoadXml(xml);
        return new TCLRDOMDocument(d);
    }

    /// <summary>
    /// Unwraps a DOM interface to its System.Xml node, so assertions can compare OuterXml or object
    /// identity. The cast throws if the node is not an XmlNodeRef.
    /// </summary>
    static XmlNode X(IDOMNode n) { return ((XmlNodeRef)n).GetXMLDOMNode(); }

    /// <summary>
    /// Selection by XPath is only reachable through IDOMNodeSelect, so nodes and documents are cast
    /// before selectNode or selectNodes is called.
    /// </summary>
    static IDOMNodeSelect Sel(IDOMNode n) { return (IDOMNodeSelect)n; }

    /// <summary>
    /// Each row expects NodeType, NamespaceURI and OuterXml joined by single spaces, so an empty
    /// namespace shows up as two spaces. The additional argument acts as the namespace URI for
    /// elements and attributes and as the data of a processing instruction.
    /// </summary>
    [Theory]
    [InlineData(TNodeType.ntElement, "a", "", "Element  <a />")]
    [InlineData(TNodeType.ntElement, "p:a", "urn:x", "Element urn:x <p:a xmlns:p=\"urn:x\" />")]
    [InlineData(TNodeType.ntAttribute, "b", "", "Attribute  b=\"\"")]
    [InlineData(TNodeType.ntAttribute, "p:b", "urn:x", "Attribute urn:x p:b=\"\"")]
    [InlineData(TNodeType.ntText, "t", "", "Text  t")]
    [InlineData(TNodeType.ntCData, "c", "", "CDATA  <![CDATA[c]]>")]
    [InlineData(TNodeType.ntEntityRef, "e", "", "EntityReference  &e;")]
    [InlineData(TNodeType.ntProcessingInstr, "pi", "d", "ProcessingInstruction  <?pi d?>")]
    [InlineData(TNodeType.ntComment, "k", "", "Comment  <!--k-->")]
    [InlineData(TNodeType.ntDocFragment, "", "", "DocumentFragment  ")]
    public void CreateDOMNodeMakesEachKind(TNodeType kind, string name, string addl, string expected)
    {
        // Doc(null) supplies an empty document that serves only as owner of the created node.
        XmlNode n = X(XmlDoc.CreateDOMNode(Doc(null), name, kind, addl));
        Assert.Equal(expected, n.NodeType + " " + n.NamespaceURI + " " + n.OuterXml);
    }

    // ntReserved, ntEntity, ntDocument and ntDocType share one branch.
    [Fact]
    public void CreateDOMNodeRefusesKindsThatCannotStandAlone()
    {
        // The message must equal the SInvalidNodeType constant exactly, so it is expected to pass
        // through unformatted.
        var e = Assert.Throws<EXMLDocError>(() => XmlDoc.CreateDOMNode(Doc(null), "x", TNodeType.ntDocType, ""));
        Assert.Equal(XmlConst.SInvalidNodeType, e.Message);
    }

    /// <summary>
    /// The empty row checks that Version is kept exactly as given, even when it is empty.
    /// </summary>
    [Theory]
    [InlineData("1.0")]
    [InlineData("")]
    public void NewXMLDocumentIsActiveWithVersion(string version)
    {
        IXMLDocument d = XmlDoc.NewXMLDocument(version);
        Assert.True(d.Active);
        Assert.Equal(version, d.Version);
    }

    /// <summary>
    /// Each row is turned into bytes and read as a stream; the expected encoding must come back.
    /// Rows with and without a leading mark are included, and the last row must give xetUnknown.
    /// Two different rows both map to xetUCS_4BE.
    /// </summary>
    [Theory]
    [InlineData("EF BB BF 3C 61 3E", TXMLEncodingType.xetUTF_8)]
    [InlineData("FF FE 3C 00 3F 00", TXMLEncodingType.xetUTF_16LE)]
    [InlineData("FE FF 00 3C 00 3F", TXMLEncodingType.xetUTF_16BE)]
    [InlineData("00 00 FE FF 00 00 00 3C", TXMLEncodingType.xetUCS_4BE)]
    [InlineData("00 00 00 3C 00 00 00 3F", TXMLEncodingType.xetUCS_4BE)]
    [InlineData("00 00 00 3C 3C 00 00 00 00 00 3C 00 00 3C 00 00", TXMLEncodingType.xetUCS_4Like)]
    [InlineData("3C 00 00 00 3F 00 00 00", TXMLEncodingType.xetUCS_4LE)]
    [InlineData("3C 3F 78 6D 6C", TXMLEncodingType.xetUTF_8Like)]
    [InlineData("68 65 6C 6C 6F 20 3C 61", TXMLEncodingType.xetUnknown)]
    public void DetectCharEncodingFindsMarksAndPatterns(string hex, TXMLEncodingType expected)
    {
        // Tokens are split on single spaces and parsed as base 16, so every row must use two-digit
        // hex separated by one space.
        var s = new TStream(new MemoryStream(hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray()));
        // The stream starts at position 1 and is checked again afterwards, so detection must leave
        // the caller's position unchanged.
        s.Position = 1;
        Assert.Equal(expected, XmlDoc.DetectCharEncoding(s));
        Assert.Equal(1, s.Position);
    }

    // The valid list is matched without regard to case; a value without quotes is none.
    [Theory]
    [InlineData("<?xml version=\"1.0\" encoding=\"Shift_JIS\"?><a/>", "<?xml version=\"1.0\"?><a/>")]
    [InlineData("<?xml version=\"1.0\" encoding=\"UTF-8\"?><a/>", null)]
    [InlineData("<?xml version=\"1.0\" encoding=Shift_JIS?><a/>", null)]
    [InlineData("<?xml version=\"1.0\"?><a/>", null)]
    public void CheckEncodingCutsOnlyInvalidEncodings(string xml, string expected)
    {
        string data = xml;
        // The text is rewritten in place through ref. The trailing arguments are the accepted
        // names; for example, UTF-8 in the second row matches utf-8.
        XmlDoc.CheckEncoding(ref data, "US-ASCII", "utf-8");
        Assert.Equal(expected ?? xml, data);
    }

    // The plain call is taken by CreateDOMNodeRefusesKindsThatCannotStandAlone.
    [Fact]
    public void XMLDocErrorFormatsItsArguments()
    {
        // Uses Delphi Format conventions: %s takes "x" and %d takes 3, which gives the expected
        // message.
        var e = Assert.Throws<EXMLDocError>(() => XmlDoc.XMLDocError("node %s at %d", "x", 3));
        Assert.Equal("node x at 3", e.Message);
    }

    /// <summary>
    /// Traces one tree: appending b gives r(a,b), inserting x before a gives r(x,a,b), and
    /// replacing a with y returns a and gives r(x,y,b). Then normalize merges x and y, leaving two
    /// children. Removing b and then the merged text leaves r empty.
    /// </summary>
    [Fact]
    public void DOMNodeEditsTheTree()
    {
        TCLRDOMDocument doc = Doc("<r><a/></r>");
        IDOMNode r = Sel(doc).selectNode("r");
        IDOMNode a = Sel(r).selectNode("a");
        IDOMNode b = doc.createElement("b");
        Assert.Same(b, r.appendChild(b));
        r.insertBefore(doc.createTextNode("x"), a);
        Assert.Same(X(a), X(r.replaceChild(doc.createTextNode("y"), a)));
        Assert.Equal("<r>xy<b /></r>", X(r).OuterXml);
        // WordBool follows the COM convention of -1 for true and 0 for false. A deep clone copies
        // the children; a shallow clone keeps only the element. The same convention explains the
        // -1 and 0 comparisons for hasChildNodes and supports.
        Assert.Equal("<r>xy<b /></r>", X(r.cloneNode((WordBool)(short)-1)).OuterXml);
        Assert.Equal("<r></r>", X(r.cloneNode((WordBool)(short)0)).OuterXml);
        r.normalize();
        Assert.Equal(2, X(r).ChildNodes.Count);
        Assert.Same(X(b), X(r.removeChild(b)));
        Assert.Equal(-1, (short)r.hasChildNodes());
        r.removeChild(Sel(r).selectNode("text()"));
        Assert.Equal(0, (short)r.hasChildNodes());
        Assert.Equal(-1, (short)r.supports("XML", "1.0"));
    }

    /// <summary>
    /// //b must find both b elements, although they sit at different depths. selectNode must return
    /// null, not throw, when nothing matches. The stylesheet writes the same count into n, so the
    /// empty result document must end up holding 2.
    /// </summary>
    [Fact]
    public void DOMNodeSelectsAndTransforms()
    {
        TCLRDOMDocument doc = Doc("<r><b/><c><b/></c></r>");
        Assert.Equal(2, ((TCLRDOMNodeList)Sel(doc).selectNodes("//b")).CLRNodeList.Count);
        Assert.Null(Sel(doc).selectNode("/r/d"));
        TCLRDOMDocument xsl = Doc("<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
            "<xsl:template match='/'><n><xsl:value-of select='count(//b)'/></n></xsl:template></xsl:stylesheet>");
        TCLRDOMDocument result = Doc(null);
        ((IDOMNodeEx)doc).transformNode(xsl, result);
        Assert.Equal("<n>2</n>", result.CLRDocument.DocumentElement.OuterXml);
    }

    /// <summary>
    /// A text node that was never inserted has no parent and carries no attribute map, so both
    /// calls must return null. An element returns a map even when it has no attributes.
    /// </summary>
    [Fact]
    public void DOMNodeGivesNullForNoParentAndNoAttributes()
    {
        var x = new XmlDocument();
        var text = new Probe(x.CreateTextNode("t"));
        Assert.Null(text.Parent());
        Assert.Null(text.Attributes());
        Assert.NotNull(new Probe(x.CreateElement("e")).Attributes());
    }

    /// <summary>
    /// Applies the same checks to three metaclasses. ClassNameIs must ignore case, and ClassInfo
    /// gives the CLR Type. ClassParent gives a metaclass whose ClassInfo is the base type.
    /// MethodName maps a MethodAddress result back to the declared name, so the lookup for hresult
    /// returns HResult.
    /// </summary>
    [Fact]
    public void ClassHelpersAnswerForTheDescribedClass()
    {
        var ec = EComponentError.EComponentErrorClass.Instance;
        Assert.Equal("EComponentError", EComponentError.ClassName(ec));
        Assert.True(EComponentError.ClassNameIs(ec, "ecomponenterror"));
        Assert.Equal(typeof(EComponentError), EComponentError.ClassInfo(ec));
        TClass parent = EComponentError.ClassParent(ec);
        Assert.Equal(typeof(Exception), TObjectHelper.ClassInfo(parent));
        Assert.True(EComponentError.InheritsFrom(ec, parent));
        Assert.False(EComponentError.InheritsFrom(ec, TCLRDOMInterface.TCLRDOMInterfaceClass.Instance));
        Assert.Equal("HResult", EComponentError.MethodName(ec, EComponentError.MethodAddress(ec, "hresult")));
        var err = new EComponentError("m");
        Assert.Equal(typeof(EComponentError), TObjectHelper.ClassInfo(err.ClassType()));
        // FieldAddress is expected to return the value stored in the named field, here the
        // exception's message.
        Assert.Equal("m", err.FieldAddress("_message"));
        err.Free();

        var nc = TCLRDOMNode.TCLRDOMNodeClass.Instance;
        Assert.Equal("TCLRDOMNode", TCLRDOMNode.ClassName(nc));
        Assert.True(TCLRDOMNode.ClassNameIs(nc, "TCLRDOMNODE"));
        Assert.Equal(typeof(TCLRDOMNode), TCLRDOMNode.ClassInfo(nc));
        Assert.Same(TCLRDOMInterface.TCLRDOMInterfaceClass.Instance, TCLRDOMNode.ClassParent(nc));
        Assert.True(TCLRDOMNode.InheritsFrom(nc, TCLRDOMInterface.TCLRDOMInterfaceClass.Instance));
        Assert.Equal("selectNode", TCLRDOMNode.MethodName(nc, TCLRDOMNode.MethodAddress(nc, "selectNode")));
        // An address taken from another class is not in TCLRDOMNode's table, so MethodName returns
        // an empty string instead of throwing.
        Assert.Equal("", TCLRDOMNode.MethodName(nc, EComponentError.MethodAddress(ec, "HResult")));
        var x = new XmlDocument();
        var node = new TCLRDOMNode(x);
        Assert.Same(x, node.FieldAddress("FCLRNode"));
        Assert.Equal(typeof(TCLRDOMNode), TObjectHelper.ClassInfo(node.ClassType()));
        node.Free();

        var dc = TDataChunk.TDataChunkClass.Instance;
        Assert.Equal("TDataChunk", TDataChunk.ClassName(dc));
        Assert.True(TDataChunk.ClassNameIs(dc, "tdatachunk"));
        Assert.Equal(typeof(TDataChunk), TDataChunk.ClassInfo(dc));
        // TDataChunk's parent maps to typeof(object). The dc-to-dc check shows that InheritsFrom
        // counts a class as inheriting from itself.
        Assert.Equal(typeof(object), TObjectHelper.ClassInfo(TDataChunk.ClassParent(dc)));
        Assert.True(TDataChunk.InheritsFrom(dc, dc));
        Assert.Equal("Free", TDataChunk.MethodName(dc, TDataChunk.MethodAddress(dc, "Free")));
        var chunk = new TDataChunk { MD5 = "d" };
        Assert.Equal("d", chunk.FieldAddress("md5"));
        Assert.Equal(typeof(TDataChunk), TObjectHelper.ClassInfo(chunk.ClassType()));
        chunk.Free();
    }

    /// <summary>
    /// CreateInstance and NewInstance must build the described type from each argument shape: none,
    /// a message, a message with an inner exception, an XmlNode, an XmlNodeList or a Type. Two
    /// NewInstance calls must return distinct objects.
    /// </summary>
    [Fact]
    public void MetaclassesMakeNewInstances()
    {
        var ec = EComponentError.EComponentErrorClass.Instance;
        Assert.IsType<EComponentError>(ec.CreateInstance());
        var inner = new Exception();
        var e = (EComponentError)ec.CreateInstance("m", inner);
        Assert.Same(inner, e.InnerException);
        Assert.Equal("m", ((EComponentError)ec.CreateInstance("m")).Message);
        var x = new XmlDocument();
        Assert.IsType<TCLRDOMInterface>(TCLRDOMInterface.TCLRDOMInterfaceClass.Instance.CreateInstance());
        Assert.Same(x, ((TCLRDOMNode)TCLRDOMNode.TCLRDOMNodeClass.Instance.CreateInstance(x)).CLRNode);
        XmlNodeList list = x.ChildNodes;
        Assert.Same(list, ((TCLRDOMNodeList)TCLRDOMNodeList.TCLRDOMNodeListClass.Instance.CreateInstance(list)).CLRNodeList);
        Assert.IsType<RuntimeRequiredAttribute>(RuntimeRequiredAttribute.RuntimeRequiredAttributeClass.Instance.CreateInstance(typeof(int)));
        var cc = EConvertError.EConvertErrorClass.Instance;
        Assert.IsType<EConvertError>(cc.NewInstance());
        Assert.Equal("m", ((Exception)cc.NewInstance("m")).Message);
        Assert.Same(inner, ((Exception)cc.NewInstance("m", inner)).InnerException);
        TClass dc = TDataChunk.TDataChunkClass.Instance;
        Assert.IsType<TDataChunk>(dc.NewInstance());
        Assert.NotSame(dc.NewInstance(), dc.NewInstance());
    }

    /// <summary>
    /// CreateFmt uses the same %-format as XMLDocError. The Help variants store the help context in
    /// Exception.Data under "HelpContext". HResult() is expected to return System.Exception's
    /// default value.
    /// </summary>
    [Fact]
    public void EComponentErrorCreatesFormattedAndWithHelp()
    {
        var ec = EComponentError.EComponentErrorClass.Instance;
        Exception e = EComponentError.CreateFmt(ec, "%s=%d", "a", 1);
        Assert.IsType<EComponentError>(e);
        Assert.Equal("a=1", e.Message);
        e = EComponentError.CreateHelp(ec, "h", 7);
        Assert.Equal("h", e.Message);
        Assert.Equal(7, e.Data["HelpContext"]);
        e = EComponentError.CreateFmtHelp(ec, "%s!", new object[] { "f" }, 8);
        Assert.Equal("f!", e.Message);
        Assert.Equal(8, e.Data["HelpContext"]);
        Assert.Equal(unchecked((int)0x80131500), ((EComponentError)e).HResult());
    }

    /// <summary>
    /// Both TDate and TTime report TDateTime as their implementation type.
    /// </summary>
    [Fact]
    public void DateAndTimeAreImplementedByTDateTime()
    {
        Assert.Equal(typeof(TDateTime), TDate.GetImplType());
        Assert.Equal(typeof(TDateTime), TTime.GetImplType());
    }
}
