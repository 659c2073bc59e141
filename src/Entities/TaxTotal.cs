/*
 * Outermost tax wrapper on an invoice line, holding one TaxSubtotal written as a cac element.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class TaxTotal
    {
        public TaxTotal()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public TaxSubtotal TaxSubtotal { get; set; }
    }
}
