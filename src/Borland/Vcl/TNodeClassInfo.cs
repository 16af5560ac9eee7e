/*
 * Value struct pairing a node name and namespace URI with a TXMLNode.TXMLNodeClass.
 */
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    public struct TNodeClassInfo
    {
        public string NodeName;
        public string NamespaceURI;
        public TXMLNode.TXMLNodeClass NodeClass;
    }
}
