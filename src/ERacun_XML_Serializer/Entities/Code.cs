using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    /// <summary>
    /// Type used to store an identifier with its code list and agency identifiers 
    /// </summary>
    public class Code
    {
        [XmlAttribute]
        public string listAgencyID { get; set; }
        [XmlAttribute]
        public string listAgencyName { get; set; }
        [XmlAttribute]
        public string listID { get; set; }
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
        /// <summary>
        /// XmlText writes Value as the element's text, and every other property becomes an
        /// attribute on the same element. Null attributes are left out.
        /// </summary>
        [XmlText]
        public string Value { get; set; }

    }//class end

}//namespace end
