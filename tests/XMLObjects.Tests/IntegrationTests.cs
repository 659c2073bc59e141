using System;
using System.Xml;
using Integration.Entities;
using XMLObjects;
using Xunit;

namespace XMLObjects.Tests
{
    public class IntegrationTests
    {
        [Fact]
        public void XadesPropertiesHoldTheSignatureValues()
        {
            var xades = new XadesXml(new DateTime(2026, 12, 11, 10, 20, 30, DateTimeKind.Utc), new byte[] { 1, 2, 3 },
                "CN=Test CA", "1A", new byte[] { 4, 5 });
            xades.SetTarget("sig");
            XmlElement xml = xades.GetXml();

            var ns = new XmlNamespaceManager(xml.OwnerDocument.NameTable);
            ns.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");
            ns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            Assert.Equal("#sig", xml.GetAttribute("Target"));
            Assert.Equal(xades.SignedPropertiesId, ((XmlElement)xml.SelectSingleNode("xades:SignedProperties", ns)).GetAttribute("Id"));
            Assert.Equal("2026-12-11T10:20:30.000Z", xml.SelectSingleNode("//xades:SigningTime", ns).InnerText);
            Assert.Equal("AQID", xml.SelectSingleNode("//ds:DigestValue", ns).InnerText);
            Assert.Equal("CN=Test CA", xml.SelectSingleNode("//ds:X509IssuerName", ns).InnerText);
            Assert.Equal("26", xml.SelectSingleNode("//ds:X509SerialNumber", ns).InnerText);
            Assert.Equal("BAU=", xml.SelectSingleNode("//xades:EncapsulatedTimeStamp", ns).InnerText);
        }

        [Fact]
        public void IDFileDecodesBase64()
        {
            Assert.Equal(new byte[] { 1, 2, 3 }, new IDFile { Id = 1, File = "AQID" }.GetBytes());
        }
    }
}
