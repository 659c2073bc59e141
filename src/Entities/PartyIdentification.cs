/*
 * Holds one identifier string, serialized as a cbc ID element inside the party identification.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class PartyIdentification
    {
        public PartyIdentification()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ID { get; set; }
    }
}
