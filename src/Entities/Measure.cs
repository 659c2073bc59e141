/*
 * Decimal measurement written as XML text with a unitCode attribute.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Measure
    {
        public Measure() { }

        [XmlAttribute]
        public string unitCode { get; set; }
        [XmlText]
        public decimal Value { get; set; }
    }
}
