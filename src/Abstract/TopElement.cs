/*
 * Base for root XML objects that serialize their concrete type to an indented UTF-8 string and
 * expose their namespace prefixes through a name table. GetNameTable enumerates ns, so a subclass
 * must set it before that call.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace XMLObjects.Abstract
{
    /// <summary>
    /// Abstraktna klasa korijenskog XML elementa
    /// </summary>
    public abstract class TopElement
    {
        protected XmlSerializerNamespaces ns; //ovdje se definiraju prostori imena i prefiksi

        public string Dump(bool omitDeclaration = true)
        {
            XmlWriterSettings ss = new XmlWriterSettings();
            // Passing false leaves out the byte order mark, so the returned string does not start
            // with a BOM character.
            UTF8Encoding utf8 = new UTF8Encoding(false);

            ss.Encoding = utf8;
            ss.Indent = true;
            ss.OmitXmlDeclaration = omitDeclaration;

            // GetType makes the serializer work on the concrete subclass, not on TopElement.
            var serializer = new XmlSerializer(this.GetType());

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (TextWriter tw = new StreamWriter(memoryStream, utf8))
                {
                    // Disposing this writer before the seek flushes its output, so the stream
                    // holds the whole document when it is read back.
                    using (var w = XmlWriter.Create(tw, ss))
                    {
                        serializer.Serialize(w, this, ns);
                    }

                    // The stream is rewound because writing left its position at the end.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    using (StreamReader reader = new StreamReader(memoryStream, utf8))
                        return reader.ReadToEnd();
                }
            }
        }

        public virtual XmlNameTable GetNameTable()
        {
            NameTable nt = new NameTable();
            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(nt);

            // Each prefix and namespace pair from ns is registered, which also adds those strings
            // to the name table.
            foreach (XmlQualifiedName qName in ns.ToArray())
                xmlnsManager.AddNamespace(qName.Name, qName.Namespace);

            return xmlnsManager.NameTable;
        }
    }
}
