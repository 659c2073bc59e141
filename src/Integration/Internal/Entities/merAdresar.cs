/*
 * Turns an XML list into address-book entries, one per child element of the root, reading OIB,
 * Email and an optional PJ.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjects;

namespace Integration.Entities {
    [Serializable()]
    public class merAdresar : IAdresarEntry {
        public string OIB { get; set; }
        public string PJ { get; set; }
        public string Email { get; set; }

        public static List<IAdresarEntry> ParseList(string input) {

            List<IAdresarEntry> ret = new List<IAdresarEntry>();

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(input);
            foreach (XmlElement el in doc.DocumentElement.ChildNodes) {
                var pjNode = el.SelectSingleNode("./PJ");
                // A missing PJ becomes an empty string, but a missing Email or OIB makes InnerText
                // throw NullReferenceException.
                string pjval = pjNode != null ? pjNode.InnerText : "";
                ret.Add(new merAdresar() {
                    Email = el.SelectSingleNode("./Email").InnerText,
                    OIB = el.SelectSingleNode("./OIB").InnerText,
                    PJ = pjval
                });
            }

            return ret;
        }
    }
}
