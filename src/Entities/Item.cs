/*
 * Holds the line item's Name as a cbc element; InvoiceLine.Naziv reads and replaces it.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Item
    {
        public Item()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string Name { get; set; }
    }
}
