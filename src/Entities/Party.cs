/*
 * Groups a party's identification and legal-entity parts, each serialized as a cac element;
 * XmlSerializer omits whichever is null.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Party
    {
        public Party()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public PartyIdentification PartyIdentification { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public PartyLegalEntity PartyLegalEntity { get; set; }
    }
}
