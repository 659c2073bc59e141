/*
 * XML reader that reports every node's namespace URI as empty, so elements read as if they had no
 * namespace.
 */
#region

using System.IO;
using System.Xml;

#endregion

namespace XMLObjects.Helpers
{
    public class XmlTextReaderNoNamespace : XmlTextReader
    {
        public XmlTextReaderNoNamespace(Stream input) : base(input)
        {
        }

        public override string NamespaceURI => "";
    }
}
