/*
 * Wraps the embedded binary object as a cbc element; AttachedDocument creates it when setting its
 * values.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Attachment
    {
        public Attachment()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public EmbeddedDocumentBinaryObject EmbeddedDocumentBinaryObject { get; set; }
    }
}
