/*
 * Holds the tax percentage as a decimal; InvoiceLine.PDV builds it as the innermost link of its
 * chain.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class TaxCategory
    {
        public TaxCategory()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public decimal Percent { get; set; }
    }
}
