/*
 * Money value written as XML text with a currencyID attribute; the parameterless constructor sets
 * currency HRK, the other uses the given code.
 */
using System.Xml.Serialization;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    public class Amount
    {
        public Amount()
        {
            currencyID = "HRK";
        }

        public Amount(string CurrencyID)
        {
            currencyID = CurrencyID;
        }

        [XmlAttribute]
        public string currencyID { get; set; }
        [XmlText]
        public decimal Value { get; set; }
    }
}
