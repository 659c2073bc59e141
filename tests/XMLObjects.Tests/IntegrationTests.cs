/*
 * Checks three standalone pieces outside the invoice classes: the list parsers for the two bulk
 * XML formats, the XAdES qualifying-properties builder, and base64 decoding of an ID file. Each
 * test builds its input inline and reads values straight back, so none touches disk or depends on
 * another test.
 */
using System;
using System.Xml;
using Integration.Entities;
using XMLObjects;
using Xunit;

namespace XMLObjects.Tests
{
    public class IntegrationTests
    {
        /// <summary>
        /// Public because the schema validator tests reuse both strings as known-good input. In
        /// each list the second entry deliberately has no PJ element.
        /// </summary>
        public const string Adresar = "<ArrayOfMerAdresar>"
            + "<merAdresar><OIB>11111111111</OIB><PJ>PJ1</PJ><Email>a@example.hr</Email></merAdresar>"
            + "<merAdresar><OIB>22222222222</OIB><Email>b@example.hr</Email></merAdresar></ArrayOfMerAdresar>";
        public const string SBList = "<ArrayOfMerSBList>"
            + "<merSBList><Type>B2B</Type><Naziv>Tvrtka d.o.o.</Naziv><OIB>11111111111</OIB><PJ>PJ1</PJ></merSBList>"
            + "<merSBList><Type>B2G</Type><Naziv>Grad</Naziv><OIB>22222222222</OIB></merSBList></ArrayOfMerSBList>";

        [Fact]
        public void AddressBookAndSBListAreParsed()
        {
            var adresar = merAdresar.ParseList(Adresar);
            Assert.Equal(2, adresar.Count);
            Assert.Equal(("11111111111", "PJ1", "a@example.hr"), (adresar[0].OIB, adresar[0].PJ, adresar[0].Email));
            // The second entry has no PJ element, and the parser is expected to yield an empty
            // string for it rather than null.
            Assert.Equal(("22222222222", "", "b@example.hr"), (adresar[1].OIB, adresar[1].PJ, adresar[1].Email));

            var sb = merSBList.ParseList(SBList);
            Assert.Equal(2, sb.Count);
            Assert.Equal(("B2B", "Tvrtka d.o.o.", "11111111111", "PJ1"), (sb[0].Type, sb[0].Naziv, sb[0].OIB, sb[0].PJ));
            Assert.Equal(("B2G", "Grad", "22222222222", ""), (sb[1].Type, sb[1].Naziv, sb[1].OIB, sb[1].PJ));
        }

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
            // SetTarget prefixes the given id with a hash, making it a same-document reference.
            Assert.Equal("#sig", xml.GetAttribute("Target"));
            Assert.Equal(xades.SignedPropertiesId, ((XmlElement)xml.SelectSingleNode("xades:SignedProperties", ns)).GetAttribute("Id"));
            // Signing time is written in UTC with exactly three fraction digits and a Z suffix.
            Assert.Equal("2026-12-11T10:20:30.000Z", xml.SelectSingleNode("//xades:SigningTime", ns).InnerText);
            // Byte arrays are emitted as base64, so the digest {1, 2, 3} becomes AQID and the
            // timestamp {4, 5} becomes BAU=.
            Assert.Equal("AQID", xml.SelectSingleNode("//ds:DigestValue", ns).InnerText);
            Assert.Equal("CN=Test CA", xml.SelectSingleNode("//ds:X509IssuerName", ns).InnerText);
            // The serial is given in hex and written in decimal: 0x1A is 26.
            Assert.Equal("26", xml.SelectSingleNode("//ds:X509SerialNumber", ns).InnerText);
            Assert.Equal("BAU=", xml.SelectSingleNode("//xades:EncapsulatedTimeStamp", ns).InnerText);

            xml = new XadesXml(DateTime.UtcNow, new byte[1], "CN=Test CA", "0123456789ABCDEF01", new byte[1]).GetXml();
            // Nine hex bytes exceed the 64-bit range, so this checks that the conversion is not
            // limited to a ulong. 0x0123456789ABCDEF is 81985529216486895; times 256 plus 1 gives
            // 20988295479420645121.
            Assert.Equal("20988295479420645121", xml.SelectSingleNode("//ds:X509SerialNumber", ns).InnerText);
        }

        [Fact]
        public void IDFileDecodesBase64()
        {
            Assert.Equal(new byte[] { 1, 2, 3 }, new IDFile { Id = 1, File = "AQID" }.GetBytes());
        }
    }
}
