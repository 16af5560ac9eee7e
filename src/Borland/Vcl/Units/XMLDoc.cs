/*
 * Helper routines for an XML document unit: they raise document errors, build DOM nodes of a
 * requested kind, create an active empty document, pull a quoted attribute value out of a
 * declaration string, detect a stream's character encoding and strip an encoding attribute that is
 * not accepted. Encoding detection uses a sliding four-byte window. DetectCharEncoding owns an
 * EncodingScan record and passes it by reference to helpers. Those helpers refill the window from
 * absolute stream offsets and compare its bytes against patterns. The static constructor makes the
 * units this code depends on run their own class constructors before anything here is used.
 */
namespace Borland.Vcl.Units {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

public sealed class XmlDoc {
  /// <summary>
  /// Runs the class constructors of the dependent units in the listed order, so their static data
  /// is ready before any member here runs; the final XmlInit call does nothing by itself.
  /// </summary>
  static XmlDoc() { 
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(XmlSchema).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
    XmlDoc.XmlInit();
  }
  /// <summary>
  /// Always throws, so a call to either overload never returns, and code after it in a caller does
  /// not run.
  /// </summary>
  public static void XMLDocError([In] string Msg) { 
    throw new EXMLDocError(Msg);
  }
  
  /// <summary>
  /// Msg is a format string that the exception's CreateFmt fills from Args.
  /// </summary>
  public static void XMLDocError([In] string Msg, [In] params object[] Args) { 
    throw EXMLDocError.CreateFmt(EXMLDocError.EXMLDocErrorClass.Instance, Msg, Args);
  }
  
  /// <summary>
  /// Creates the node through Doc's factory methods without attaching it to any parent, so the
  /// caller must insert it. A non-empty AddlData selects the namespaced factory for elements and
  /// attributes and supplies the data for a processing instruction; other kinds ignore it. Example:
  /// ntElement with NameOrData "item" and AddlData "urn:a" calls createElementNS("urn:a", "item").
  /// </summary>
  public static IDOMNode CreateDOMNode(IDOMDocument Doc, [In] string NameOrData, [DefaultParameterValue(TNodeType.ntElement)] TNodeType NodeType, [In, DefaultParameterValue("")] string AddlData) { 
    IDOMNode Result = default(IDOMNode);
    switch (NodeType) {
      case TNodeType.ntElement: 
        if (Borland.Delphi.Units.System.CompareStr(AddlData, "") == 0) {
          Result = Doc.createElement(NameOrData);
        }
        else {
          Result = Doc.createElementNS(AddlData, NameOrData);
        }
        break;
      case TNodeType.ntAttribute: 
        if (Borland.Delphi.Units.System.CompareStr(AddlData, "") == 0) {
          Result = Doc.createAttribute(NameOrData);
        }
        else {
          Result = Doc.createAttributeNS(AddlData, NameOrData);
        }
        break;
      case TNodeType.ntText: 
        Result = Doc.createTextNode(NameOrData);
        break;
      case TNodeType.ntCData: 
        Result = Doc.createCDATASection(NameOrData);
        break;
      case TNodeType.ntEntityRef: 
        Result = Doc.createEntityReference(NameOrData);
        break;
      case TNodeType.ntProcessingInstr: 
        Result = Doc.createProcessingInstruction(NameOrData, AddlData);
        break;
      case TNodeType.ntComment: 
        Result = Doc.createComment(NameOrData);
        break;
      case TNodeType.ntDocFragment: 
        Result = Doc.createDocumentFragment();
        break;
      // These kinds have no branch that creates a node; XMLDocError throws, so the method never
      // returns null for them.
      case TNodeType.ntReserved: 
      case TNodeType.ntEntity: 
      case TNodeType.ntDocument: 
      case TNodeType.ntDocType: 
        XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResString(typeof(XmlConst), "Borland.Vcl.XmlConst:SInvalidNodeType"));
        break;
    }
    return Result;
  }
  
  /// <summary>
  /// The document is built without an owner component and made active before its version is set; an
  /// empty Version leaves the newly active document's version as it is.
  /// </summary>
  public static IXMLDocument NewXMLDocument([DefaultParameterValue("1.0")] string Version) { 
    IXMLDocument Result = new TXMLDocument((Component)null);
    Result.Active = true;
    if (Borland.Delphi.Units.System.CompareStr(Version, "") != 0) {
      Result.Version = Version;
    }
    return Result;
  }
  
  internal static bool IsQuoteChar([In] char C) { 
    return (C == '\'') || (C == '"');
  }
  
  /// <summary>
  /// Finds the first occurrence of AttrName anywhere in AttrLine (1-based Pos, 0 when absent),
  /// scans forward to a quote of either kind, then to the next quote of either kind, and returns
  /// the text between them. Example: "version" in &lt;?xml version="1.0"?&gt; gives Pos 7; Start
  /// moves from 14 to the quote at 15, End stops at 19, and Copy(AttrLine, 16, 3) returns 1.0.
  /// Default is returned only when AttrName is absent; if the name is found but no quote comes
  /// before the last character, the result is null.
  /// </summary>
  internal static string ExtractAttrValue([In] string AttrName, [In] string AttrLine, [In, DefaultParameterValue("")] string Default) { 
    int Start = Borland.Delphi.Units.System.Pos(AttrName, AttrLine);
    int ALen = AttrLine == null ? 0 : AttrLine.Length;
    string Result = default(string);
    if (Start > 0) {
      Start = Start + (AttrName == null ? 0 : AttrName.Length);
      // AttrLine[Start - 1] is the 0-based form of 1-based position Start, so the loop leaves
      // Start on the quote's 1-based position.
      while ((Start < ALen) && (!XmlDoc.IsQuoteChar(AttrLine[Start - 1]))) {
        Start++;
      }
      if (Start < ALen) {
        int End = Start + 1;
        while ((End < ALen) && (!XmlDoc.IsQuoteChar(AttrLine[End - 1]))) {
          End++;
        }
        // Start + 1 is the first character after the opening quote, and End - Start - 1 counts the
        // characters up to the closing quote; without a closing quote End stops at ALen and the
        // copy ends at the second-last character.
        Result = Borland.Delphi.Units.System.Copy(AttrLine, Start + 1, End - Start - 1);
      }
    }
    else {
      Result = Default;
    }
    return Result;
  }

  /// <summary>
  /// Scan state: S is the stream, AIndex is the window's absolute offset and ARead is the window
  /// buffer. The record is passed by ref, so a refill made by one helper is seen by the next
  /// comparison.
  /// </summary>
  internal struct EncodingScan {
    public TStream S;
    public int AIndex;
    public byte[] ARead;
  }
  internal static readonly string DefaultNodeIndent = "  ";
  internal static readonly TNodeChange[] AttrChangeTypeMap = new TNodeChange[] { TNodeChange.ncAddAttribute, TNodeChange.ncRemoveAttribute };
  /// <summary>
  /// Fills the window from offset At and returns how many bytes were read. Callers treat a result
  /// below the window's size as the end of the data.
  /// </summary>
  internal static int CheckEncoding_BufferSize(ref EncodingScan e, int At) {
    e.S.Seek(At, TSeekOrigin.soBeginning);
    return e.S.Read(ref e.ARead, e.ARead.Length);
  }
  
  /// <summary>
  /// Compares the first one to four bytes of the window with AArray; any other pattern length, null
  /// included, gives false. It reads whatever the last refill left in ARead, so it must follow the
  /// matching CheckEncoding_BufferSize call.
  /// </summary>
  internal static bool CheckEncoding_BytesMatch(ref EncodingScan e, params byte[] AArray) { 
    bool Result = default(bool);
    switch (AArray == null ? 0 : AArray.Length) {
      case 1: 
        Result = e.ARead[0] == AArray[0];
        break;
      case 2: 
        Result = (e.ARead[0] == AArray[0]) && (e.ARead[1] == AArray[1]);
        break;
      case 3: 
        Result = ((e.ARead[0] == AArray[0]) && (e.ARead[1] == AArray[1])) && (e.ARead[2] == AArray[2]);
        break;
      case 4: 
        Result = (((e.ARead[0] == AArray[0]) && (e.ARead[1] == AArray[1])) && (e.ARead[2] == AArray[2])) && (e.ARead[3] == AArray[3]);
        break;
    }
    return Result;
  }
  
  /// <summary>
  /// Tests the window at AIndex against four-byte patterns in the order written, and the first
  /// match decides. Any result other than xetUnknown ends DetectCharEncoding's loop.
  /// </summary>
  internal static TXMLEncodingType CheckBOMEncoding(ref EncodingScan e) { 
    TXMLEncodingType Result = TXMLEncodingType.xetUnknown;
    if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x0, 0xFE, 0xFF }))
      Result = TXMLEncodingType.xetUCS_4BE;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0xFF, 0xFE, 0x0, 0x0 }))
      Result = TXMLEncodingType.xetUCS_4LE;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x0, 0xFF, 0xFE }))
      Result = TXMLEncodingType.xetUCS_4Order2134;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0xFE, 0xFF, 0x0, 0x0 }))
      Result = TXMLEncodingType.xetUCS_4Order3412;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x3C, 0x0, 0x3F }))
      // No byte order mark, but "<?" pattern --> UTF-16 BE
      Result = TXMLEncodingType.xetUTF_16BELike;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x3C, 0x0, 0x3F, 0x0 }))
      // No byte order mark, but "<?" pattern --> UTF-16 LE
      Result = TXMLEncodingType.xetUTF_16LELike;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x3C, 0x3F, 0x78, 0x6D }))
      // No byte order mark, but "<?xm" pattern --> UTF-8
      Result = TXMLEncodingType.xetUTF_8Like;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x4C, 0x6F, 0xA7, 0x94 }))
      // No byte order mark, but EBCDIC "<?xm" pattern
      Result = TXMLEncodingType.xetEBCDICLike;
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x0, 0x0, 0x3C })) {
      // The order of the && operands matters: each refill at AIndex + 4, + 8 or + 12 overwrites
      // ARead before the comparison that follows it, and a short read ends the chain. The second
      // branch refills at AIndex + 4 again because the first branch already compared that window
      // and failed. The last pattern test below likewise refills only after its first window
      // matched. When nothing matches, the result stays xetUnknown and ARead holds a later window,
      // which the caller's next refill replaces.
      if ((CheckEncoding_BufferSize(ref e, e.AIndex + 4) == e.ARead.Length) && CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x0, 0x0, 0x3F }))
        // UCS-4 with byte order 1234
        Result = TXMLEncodingType.xetUCS_4BE;
      else if ((CheckEncoding_BufferSize(ref e, e.AIndex + 4) == e.ARead.Length) && CheckEncoding_BytesMatch(ref e, new byte[] { 0x3C, 0x0, 0x0, 0x0 }) && (CheckEncoding_BufferSize(ref e, e.AIndex + 8) == e.ARead.Length) && CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x0, 0x3C, 0x0 }) && (CheckEncoding_BufferSize(ref e, e.AIndex + 12) == e.ARead.Length) && CheckEncoding_BytesMatch(ref e, new byte[] { 0x0, 0x3C, 0x0, 0x0 }))
        // UCS-4 with unusual byte order
        Result = TXMLEncodingType.xetUCS_4Like;
    }
    else if (CheckEncoding_BytesMatch(ref e, new byte[] { 0x3C, 0x0, 0x0, 0x0 }) && ((CheckEncoding_BufferSize(ref e, e.AIndex + 4) == e.ARead.Length) && CheckEncoding_BytesMatch(ref e, new byte[] { 0x3F, 0x0, 0x0, 0x0 })))
      // No byte order mark, but "<?" pattern --> UCS-4 with byte order 4321
      Result = TXMLEncodingType.xetUCS_4LE;
    // else xetUnknown
    return Result;
  }
  
  /// <summary>
  /// Recognizes the UTF-16 byte order marks. It runs after CheckBOMEncoding, whose UCS-4 marks begin
  /// with the same two bytes.
  /// </summary>
  internal static TXMLEncodingType CheckUCS16Encoding(ref EncodingScan e) { 
    return
    (CheckEncoding_BytesMatch(ref e, new byte[] { 0xFE, 0xFF }))
      ? TXMLEncodingType.xetUTF_16BE
      : ((CheckEncoding_BytesMatch(ref e, new byte[] { 0xFF, 0xFE }))
      ? TXMLEncodingType.xetUTF_16LE
      : TXMLEncodingType.xetUnknown);
  }
  
  /// <summary>
  /// Slides the window forward one byte at a time until an encoding is recognized or the window
  /// can no longer be filled. The stream position is always restored, so callers can read from
  /// where they started.
  /// </summary>
  public static TXMLEncodingType DetectCharEncoding(TStream S) { 
    EncodingScan e = default(EncodingScan);
    e.S = S;
    e.ARead = new byte[4];
    TXMLEncodingType Result = TXMLEncodingType.xetUnknown;
    // Pos saves the caller's position, but every refill seeks from the stream's beginning, so
    // detection always examines offsets counted from 0, not from the saved position.
    int Pos = (int)e.S.Position;
    try {
      e.AIndex = 0;
      // The loop ends at the first recognized encoding or when fewer than four bytes remain from
      // AIndex, so a stream shorter than four bytes returns xetUnknown without any check. If
      // nothing is recognized, every offset up to the end of the stream is tried.
      while ((Result == TXMLEncodingType.xetUnknown) && (CheckEncoding_BufferSize(ref e, e.AIndex) == e.ARead.Length)) {
        // Mark checks run only at even offsets; at offsets 1 and 3 modulo 4 only the UTF-8 test
        // below runs.
        switch (e.AIndex % 4) {
            // On UCS-4 boundary, which is a UCS-2 boundary too
          case 0: 
            Result = CheckBOMEncoding(ref e);
            if (Result == TXMLEncodingType.xetUnknown) {
              Result = CheckUCS16Encoding(ref e);
            }
            break;
            // On UCS-2 boundary
          case 2: 
            Result = CheckBOMEncoding(ref e);
            if (Result == TXMLEncodingType.xetUnknown) {
              Result = CheckUCS16Encoding(ref e);
            }
            break;
        }
        // This test runs at every offset, odd ones included, whenever the checks above found
        // nothing.
        if (Result == TXMLEncodingType.xetUnknown) {
          // Check UTF-8
          if (CheckEncoding_BytesMatch(ref e, new byte[] { 0xEF, 0xBB, 0xBF }))
            Result = TXMLEncodingType.xetUTF_8;
        }
        e.AIndex = e.AIndex + 1;
      }
    }
    finally {
      // Runs even when a read throws, so the stream is left where the caller had it.
      e.S.Position = Pos;
    }
    return Result;
  }
  
  internal static readonly string[] SingleByteEncodings = new string[] {"ISO-8859-1", "US-ASCII"};
  
  internal static readonly string[] UnicodeEncodings = new string[] {"UTF-16", "UCS-2", "UNICODE"};
  
  /// <summary>
  /// Compares case-insensitively through CompareText, returns true at the first hit, and gives
  /// false for an empty or null list.
  /// </summary>
  internal static bool EncodingMatches([In] string Encoding, [In] params string[] EncodingList) { 
    int i = 0;
    int Last = (EncodingList == null ? 0 : EncodingList.Length) - 1;
    bool Result = default(bool);
    if (i <= Last)
      do {
        string S = EncodingList[i];
        if (SysUtils.CompareText(S, Encoding) == 0) {
          Result = true;
          return Result;
        }
      }
      while (!(i == Last || ++i > Last));
    Result = false;
    return Result;
  }
  
  /// <summary>
  /// Reads the encoding value only from the first 50 characters. When that value is non-empty and
  /// not in ValidEncodings, Delete (1-based) removes text that starts one character before the
  /// first "encoding" and runs for the value's length plus 12. Example: a value "UTF-8" removes 17
  /// characters from position EncLoc - 1. An absent or accepted encoding leaves XMLData unchanged.
  /// </summary>
  public static void CheckEncoding(ref string XMLData, [In] params string[] ValidEncodings) { 
    string Encoding = XmlDoc.ExtractAttrValue("encoding", Borland.Delphi.Units.System.Copy(XMLData, 1, 50), "");
    if ((Borland.Delphi.Units.System.CompareStr(Encoding, "") != 0) && (!XmlDoc.EncodingMatches(Encoding, ValidEncodings))) {
      int EncLoc = Borland.Delphi.Units.System.Pos("encoding", XMLData);
      int EncLen = (Encoding == null ? 0 : Encoding.Length) + 12;
      Borland.Delphi.Units.System.Delete(ref XMLData, EncLoc - 1, EncLen);
    }
  }
  
  /// <summary>
  /// Keeps one entry per TagName and NamespaceURI pair, matched case-sensitively. For a pair
  /// already listed, a non-null NodeClass replaces the stored class and null removes the entry. A
  /// pair not yet listed is appended at the end, even when NodeClass is null; a null array becomes
  /// a one-element array.
  /// </summary>
  internal static void AddNodeClassInfo(ref TNodeClassInfo[] NodeClasses, [In, Borland.Delphi.TAliasType(typeof(TXMLNode.TXMLNodeClass))] TXMLNode.TXMLNodeClass NodeClass, [In] string TagName, [In] string NamespaceURI) { 
    int nc = NodeClasses == null ? 0 : NodeClasses.Length;
    for (int i = 0; i < nc; i++) {
      if ((Borland.Delphi.Units.System.CompareStr(NodeClasses[i].NodeName, TagName) == 0) && (Borland.Delphi.Units.System.CompareStr(NodeClasses[i].NamespaceURI, NamespaceURI) == 0)) {
        if (NodeClass != null) {
          NodeClasses[i].NodeClass = NodeClass;
        }
        else {
          // Moves entries i+1 to nc-1 down one slot, so the last slot ends up duplicated and the
          // resize drops it.
          for (int j = i; j <= nc - 2; j++) {
            NodeClasses[j] = NodeClasses[j + 1];
          }
          Array.Resize(ref NodeClasses, nc - 1);
        }
        return;
      }
    }
    Array.Resize(ref NodeClasses, nc + 1);
    NodeClasses[nc].NodeName = TagName;
    NodeClasses[nc].NodeClass = NodeClass;
    NodeClasses[nc].NamespaceURI = NamespaceURI;
  }
  
  /// <summary>
  /// Adds name="value" to AttrStr, with a space first when AttrStr already has text; an empty value
  /// adds nothing. Example: starting from "", version/1.0 and then encoding/UTF-8 give
  /// version="1.0" encoding="UTF-8".
  /// </summary>
  internal static void AppendItem(ref string AttrStr, [In] string AttrName, [In] string AttrValue) { 
    if (Borland.Delphi.Units.System.CompareStr(AttrValue, "") != 0) {
      if (Borland.Delphi.Units.System.CompareStr(AttrStr, "") != 0)
        AttrStr = AttrStr + " ";
      AttrStr = AttrStr + SysUtils.Format("%s=\"%s\"", new object[] { AttrName, AttrValue });
    }
  }
  
  /// <summary>
  /// The result's Data is built from the UTF-8 bytes of S, so a character outside ASCII contributes
  /// more than one byte.
  /// </summary>
  internal static Borland.Delphi.AnsiString UTF8Encode([In] string S) { 
    Borland.Delphi.AnsiString Result = default(Borland.Delphi.AnsiString);
    Result.Data = Borland.Delphi.Units.System.ToAnsiData(System.Text.Encoding.UTF8.GetBytes(S));
    return Result;
  }
  
  /// <summary>
  /// Empty; a call to it from another type is enough to make the runtime run the static constructor
  /// above first.
  /// </summary>
  public static void XmlInit() {
  }
}
}
