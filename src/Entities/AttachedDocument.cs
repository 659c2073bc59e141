/*
 * Maps a UBL AttachedDocument root to XML: the parent document ID and an Attachment holding an
 * embedded binary object. The constructor registers the default, cbc and cac namespace prefixes in
 * ns for serialization. Naziv, Sadrzaj and MimeCode are ignored by the serializer and forward to
 * the embedded object's filename, Value and mimeCode. Reading them returns null when any link is
 * missing, while setting one first creates the missing Attachment and binary object. Index,
 * IsExternal and ExternalPath live only in memory.
 */
using System.Xml.Serialization;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    [XmlRoot("AttachedDocument", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:AttachedDocument-2")]
    public class AttachedDocument : TopElement, IAttachedDocument
    {
        public AttachedDocument()
        {
            ns = new XmlSerializerNamespaces();
            ns.Add("", "urn:oasis:names:specification:ubl:schema:xsd:AttachedDocument-2");
            ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ParentDocumentID { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public Attachment Attachment { get; set; }

        [XmlIgnore]
        public int? Index { get; set; }
        [XmlIgnore]
        public bool IsExternal { get; set; }
        [XmlIgnore]
        public string ExternalPath { get; set; }

        /// <summary>
        /// Private, so XmlSerializer skips it. It builds any missing link before returning, so the
        /// setters never meet null, while the getters above use null checks and create nothing.
        /// </summary>
        private EmbeddedDocumentBinaryObject BinaryObject
        {
            get
            {
                if (Attachment == null) Attachment = new Attachment();
                if (Attachment.EmbeddedDocumentBinaryObject == null) Attachment.EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject();
                return Attachment.EmbeddedDocumentBinaryObject;
            }
        }

        [XmlIgnore]
        public string Naziv
        {
            get { return Attachment?.EmbeddedDocumentBinaryObject?.filename; }
            set { BinaryObject.filename = value; }
        }

        [XmlIgnore]
        public byte[] Sadrzaj
        {
            get { return Attachment?.EmbeddedDocumentBinaryObject?.Value; }
            set { BinaryObject.Value = value; }
        }

        [XmlIgnore]
        public string MimeCode
        {
            get { return Attachment?.EmbeddedDocumentBinaryObject?.mimeCode; }
            set { BinaryObject.mimeCode = value; }
        }
    }
}
