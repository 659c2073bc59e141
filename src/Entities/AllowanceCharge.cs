/*
 * Holds one decimal, written as a cbc element, which InvoiceLine exposes through its Rabat
 * property.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class AllowanceCharge
    {
        public AllowanceCharge()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public decimal MultiplierFactorNumeric { get; set; }
    }
}
