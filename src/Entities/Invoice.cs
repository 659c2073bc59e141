/*
 * Models the root UBL Invoice element for XmlSerializer: header values, the two parties, payment
 * means and the invoice lines, each placed in the cbc or cac namespace. The constructor sets the
 * currency to HRK, starts with an empty line list and registers the default, cbc and cac prefixes
 * in ns. A new instance can therefore be serialized, and lines added, without null checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    [XmlRoot("Invoice", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")]
    public class Invoice : TopElement
    {
        public Invoice()
        {
            // A default that callers can overwrite; deserialization sets it again when the XML
            // carries its own code.
            DocumentCurrencyCode = CurrencyCode.HRK;
            InvoiceLines = new List<InvoiceLine>();

            ns = new XmlSerializerNamespaces();
            ns.Add("", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ProfileID { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ID { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public Date IssueDate { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public InvoiceTypeCode InvoiceTypeCode { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public CurrencyCode DocumentCurrencyCode { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public SupplierParty AccountingSupplierParty { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public SupplierParty AccountingCustomerParty { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public PaymentMeans PaymentMeans { get; set; }
        /// <summary>
        /// XmlElement on a list writes each item as its own repeated InvoiceLine element directly
        /// under Invoice, with no wrapping container; an empty list writes none.
        /// </summary>
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2", ElementName = "InvoiceLine")]
        public List<InvoiceLine> InvoiceLines { get; set; }
    }
}
