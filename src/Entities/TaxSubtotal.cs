/*
 * Middle link between TaxTotal and TaxCategory; InvoiceLine.PDV creates all three together on each
 * set.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class TaxSubtotal
    {
        public TaxSubtotal()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public TaxCategory TaxCategory { get; set; }
    }
}
