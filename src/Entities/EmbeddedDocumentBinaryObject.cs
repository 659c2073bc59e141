/*
 * Binary attachment: descriptive metadata goes in XML attributes, and the content bytes are
 * written as base64 element text.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class EmbeddedDocumentBinaryObject
    {
        public EmbeddedDocumentBinaryObject()
        {

        }

        [XmlAttribute]
        public string format { get; set; }
        [XmlAttribute]
        public string mimeCode { get; set; }
        [XmlAttribute]
        public string encodingCode { get; set; }
        [XmlAttribute]
        public string characterSetCode { get; set; }
        [XmlAttribute]
        public string uri { get; set; }
        [XmlAttribute]
        public string filename { get; set; }
        /// <summary>
        /// XmlSerializer writes byte arrays as base64 text and reads them back from it.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }
}
