/*
 * Holds the payment due date as a Date value, serialized in the cbc namespace.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class PaymentMeans
    {
        public PaymentMeans()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public Date PaymentDueDate { get; set; }
    }
}
