/*
 * Holds the issue place, issuer, document label and logo for an invoice extension block.
 * XmlSerializer writes each as a child element in the UBL CommonExtensionComponents-2 namespace.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    /// <summary>
    /// The root namespace matches the member namespaces, so the element and its children share one
    /// namespace.
    /// </summary>
    [XmlRoot(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2")]
    public class ExtensionContent
    {
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2")]
        public string InvoiceIssuePlace { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2")]
        public string InvoiceIssuer { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2")]
        public string AccountingDocumentLabel { get; set; }
        /// <summary>
        /// XmlSerializer writes this array as base64 text, and a null array omits the element.
        /// </summary>
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2")]
        public byte[] IssuerLogo { get; set; }
    }//class end

}//namespace end
