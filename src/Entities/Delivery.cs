/*
 * Delivery holding an actual delivery date that goes to XML as a yyyy-MM-dd string.
 */
using System;
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class Delivery
    {
        public Delivery()
        {

        }

        [XmlIgnore]
        private DateTime _actualDeliveryDate;
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ActualDeliveryDate
        {
            // Before any set this returns 0001-01-01.
            get { return _actualDeliveryDate.Date.ToString("yyyy-MM-dd"); }
            // TryParse uses the current culture; on failure the field is already reset to
            // DateTime.MinValue before the throw.
            set { if (!DateTime.TryParse(value, out _actualDeliveryDate)) throw new ArgumentException("ActualDeliveryDate : neispravan format datuma!"); }
        }
    }
}
