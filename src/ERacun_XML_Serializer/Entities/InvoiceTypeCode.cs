/*
 * Invoice type code that XmlSerializer writes as one element. Value is the element text and the
 * list metadata become attributes.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class InvoiceTypeCode
    {
        #region Konstruktor
        public InvoiceTypeCode()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// XmlText puts Value inside the element itself rather than in a child element.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
        /// <summary>
        /// String attributes left null are omitted from the output, so only the metadata that is
        /// set appears.
        /// </summary>
        [XmlAttribute]
        public string listAgencyName { get; set; }
        [XmlAttribute]
        public string listName { get; set; }
        [XmlAttribute]
        public string listSchemeURI { get; set; }
        [XmlAttribute]
        public string listURI { get; set; }
        [XmlAttribute]
        public string listVersionID { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        #endregion

    }//class end

}//namespace end
