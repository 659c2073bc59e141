/*
 * Holds the legal entity's CompanyID string, written as a single cbc element when not null.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class PartyLegalEntity
    {
        public PartyLegalEntity()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string CompanyID { get; set; }
    }
}
