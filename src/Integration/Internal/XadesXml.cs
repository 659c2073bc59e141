/*
 * Fills a XAdES qualifying-properties template from resources with signing time, digest, issuer,
 * serial number and timestamp. The constructor loads the template and gives SignedProperties a
 * fresh GUID-based Id. SetTarget links QualifyingProperties to a signature Id, and GetXml writes
 * the stored values and returns the root. Every GetXml call rewrites and returns the same
 * document.
 */
using System;
using System.Xml;

namespace Integration.Entities {
    public class XadesXml {
        private DateTime _signingTime;
        private byte[] _digestValue;
        private byte[] _encapsulatedTimeStamp;
        private string _X509IssuerName;
        private string _X509SerialNumber;
        XmlDocument doc;

        public XadesXml(DateTime SigningTime, byte[] DigestValue, string X509IssuerName, string X509SerialNumber, byte[] EncapsulatedTimeStamp) {
            _signingTime = SigningTime;
            _digestValue = DigestValue;
            _X509IssuerName = X509IssuerName;
            // The hex serial is stored as decimal text, and the leading 0 stops a high first digit
            // from reading as negative, so "FF" gives 255 rather than -1.
            _X509SerialNumber = ((System.Numerics.BigInteger.Parse("0" + X509SerialNumber, System.Globalization.NumberStyles.HexNumber)).ToString());
            _encapsulatedTimeStamp = EncapsulatedTimeStamp;

            SignedPropertiesId = "SignedProperties-" + Guid.NewGuid().ToString();

            doc = new XmlDocument();
            doc.LoadXml(XMLObjects.Properties.Resources.XadesTemplate);

            ((XmlElement)doc.GetElementsByTagName("xades:SignedProperties")[0]).SetAttribute("Id", SignedPropertiesId);
        }

        public string SignedPropertiesId {
            get;
            set;
        }

        public XmlElement GetXml() {
            // The Z in the format is literal text, so _signingTime is written as given, with no
            // conversion to UTC.
            doc.GetElementsByTagName("xades:SigningTime")[0].InnerText = XmlConvert.ToString(_signingTime, "yyyy-MM-ddTHH:mm:ss.fffZ");
            doc.GetElementsByTagName("ds:DigestValue")[0].InnerText = Convert.ToBase64String(_digestValue);
            doc.GetElementsByTagName("ds:X509IssuerName")[0].InnerText = _X509IssuerName;
            doc.GetElementsByTagName("ds:X509SerialNumber")[0].InnerText = _X509SerialNumber;
            doc.GetElementsByTagName("xades:EncapsulatedTimeStamp")[0].InnerText = Convert.ToBase64String(_encapsulatedTimeStamp);
            ((XmlElement)doc.GetElementsByTagName("xades:SignedProperties")[0]).SetAttribute("Id", SignedPropertiesId);

            return doc.DocumentElement;
        }

        public void SetTarget(string signatureId) {
            ((XmlElement)doc.GetElementsByTagName("xades:QualifyingProperties")[0]).SetAttribute("Target", "#" + signatureId);
        }
    }
}
