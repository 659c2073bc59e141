/*
 * Supplier party holding a Party and two contacts, each written as an element in the
 * CommonAggregateComponents-2 namespace.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class SupplierParty
    {
        public SupplierParty()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public Party Party { get; set; }

        /// <summary>
        /// Both contacts share the Contact type, so only ElementName tells them apart on read and
        /// write.
        /// </summary>
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2", ElementName = "AccountingContact")]
        public Contact AccountingContact { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2", ElementName = "SellerContact")]
        public Contact SellerContact { get; set; }
    }
}
