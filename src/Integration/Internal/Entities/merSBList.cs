/*
 * Turns an XML list into merSBList records, one per child element of the root, copying Type, OIB,
 * Naziv and an optional PJ.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Integration.Entities {
    [Serializable()]
    public class merSBList {
        public string Type { get; set; }
        public string Naziv { get; set; }
        public string OIB { get; set; }
        public string PJ { get; set; }

        public static List<merSBList> ParseList(string input) {

            List<merSBList> ret = new List<merSBList>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(input);
            // Each child node is cast to XmlElement, so a comment or processing instruction among
            // the children throws InvalidCastException.
            foreach (XmlElement el in doc.DocumentElement.ChildNodes) {
                var pjNode = el.SelectSingleNode("./PJ");
                // PJ defaults to an empty string, while Type, OIB and Naziv are required because a
                // missing one makes InnerText throw.
                string pjval = pjNode != null ? pjNode.InnerText : "";
                ret.Add(new merSBList() {
                    Type = el.SelectSingleNode("./Type").InnerText,
                    OIB = el.SelectSingleNode("./OIB").InnerText,
                    Naziv = el.SelectSingleNode("./Naziv").InnerText,
                    PJ = pjval
                });
            }

            return ret;
        }
    }
}
