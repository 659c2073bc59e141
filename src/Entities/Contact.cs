/*
 * Carries a single string written as a cbc ElectronicMail element; the empty constructor allows
 * deserialization.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Contact
    {
        public Contact()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ElectronicMail { get; set; }
    }
}
