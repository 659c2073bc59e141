/*
 * Wraps the price Amount; InvoiceLine.Cijena replaces the whole object when set and reads zero
 * when absent.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Price
    {
        public Price()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public Amount PriceAmount { get; set; }
    }
}
