/*
 * Root object of the outgoing invoices XML. XmlRoot fixes the element name and default namespace.
 * The constructor prefills the header, the single invoice and the namespace prefixes.
 */
using System.Xml.Serialization;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    [XmlRoot("OutgoingInvoicesData", IsNullable = false, Namespace = "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2")]
    public class OutgoingInvoicesData : TopElement
    {
        #region Konstruktor
        public OutgoingInvoicesData()
        {
            Header = new Header();
            OutgoingInvoice = new OutgoingInvoice();

            // The empty prefix makes the document namespace the default, so elements are written
            // unprefixed, and xsi is declared for schema-instance attributes.
            ns = new XmlSerializerNamespaces();
            ns.Add("", "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        }
        #endregion

        #region Properties
        public Header Header { get; set; }

        public OutgoingInvoice OutgoingInvoice { get; set; }

        #endregion

    }//class end

}//namespace end
