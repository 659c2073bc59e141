/*
 * Covers how a saved file's profile decides how it is handled. The reduced invoice is read back
 * both from a path and from a stream. XmlVersion and UBLVersion parse the ProfileID into an id and
 * a version and map it to a schema type and a class. UBLFactory.CreateNew opens a file as that
 * class behind IUBL21, and an unknown profile is refused with a message listing the accepted ones.
 */
using System;
using System.IO;
using System.Linq;
using XMLObjects;
using XMLObjects.Abstract;
using XMLObjects.Factories;
using XMLObjects.Helpers;
using XMLObjects.Validation;
using Xunit;

namespace XMLObjects.Tests
{
    public class VersionTests
    {
        [Fact]
        public void ReducedInvoiceIsSavedAndRead()
        {
            string path = Sample.SaveReduced(Sample.NewFolder());

            var fromPath = UBLReducedFactory.Read(path);
            XMLObjects.UBLReduced.OutgoingInvoice fromStream;
            using (var fs = File.OpenRead(path)) fromStream = UBLReducedFactory.Read(fs);

            // Both read paths must produce the same content, so the same checks run on each.
            foreach (var data in new[] { fromPath, fromStream })
            {
                var invoice = data.InvoiceEnvelope.Invoice;
                Assert.Equal(("MojEracunInvoice-reduced-1.0", "R-1", "12345678901", "98765432109"),
                    (invoice.ProfileID, invoice.ID, invoice.AccountingSupplierParty.Party.CompanyID, invoice.AccountingCustomerParty.Party.CompanyID));
                var property = Assert.Single(invoice.InvoiceLine).Item.AdditionalItemProperty;
                Assert.Equal(("Boja", "plava"), (property.Name, property.Value));
                var binary = Assert.Single(data.AttachedDocumentEnvelope).Attachment.EmbeddedDocumentBinaryObject;
                Assert.Equal(("racun.pdf", "application/pdf"), (binary.filename, binary.mimeCode));
                Assert.Equal(Sample.Pdf, binary.Value);
            }
        }

        [Fact]
        public void ProfileIsDetectedAndOpenedWithItsClass()
        {
            string dir = Sample.NewFolder();
            string moj = Sample.Save(Sample.Build(), dir);
            var ubl = Sample.Build();
            ubl.TipRacuna = "FinaInvoice";
            string fina = Sample.Save(ubl, dir, "fina.xml");
            string reduced = Sample.SaveReduced(dir);

            // The sample's profile splits into its id and version 1.0 and maps to the HRInvoice
            // schema and the UBL21 class.
            var v = XmlVersion.GetVersion(moj);
            Assert.Equal(("MojEracunInvoice", "1.0", SchemaType.HRInvoice, typeof(UBL21)), (v.ProfileID.ID, v.ProfileID.Version, v.GetSchema(), v.GetVersionType()));
            // A profile string set without a version maps to the same schema and class as the
            // first; no version is asserted for it.
            v = XmlVersion.GetVersion(fina);
            Assert.Equal(("FinaInvoice", SchemaType.HRInvoice, typeof(UBL21)), (v.ProfileID.ID, v.GetSchema(), v.GetVersionType()));
            // The reduced id keeps its inner dash, because only the final dash separates the
            // version.
            v = XmlVersion.GetVersion(reduced);
            Assert.Equal(("MojEracunInvoice-reduced", "1.0", SchemaType.UBLReduced, typeof(UBL21Reduced)), (v.ProfileID.ID, v.ProfileID.Version, v.GetSchema(), v.GetVersionType()));

            // CreateNew picks the concrete class from the detected profile and returns it as
            // IUBL21; the using block disposes it.
            using (IUBL21 opened = UBLFactory.CreateNew(moj))
            {
                Assert.IsType<UBL21>(opened);
                Assert.Equal(("12345678901", "1-1-1"), (opened.SenderOib, opened.InterniBroj));
            }
            using (IUBL21 opened = UBLFactory.CreateNew(reduced))
            {
                Assert.IsType<UBL21Reduced>(opened);
                IInvoiceLine line = Assert.Single(opened.Stavke);
                // Reduced fields are mapped onto the common line interface. LineExtensionAmount 30
                // becomes Iznos, the AllowanceCharge percentage 5 becomes Rabat, and the tax
                // subtotal percent 13 becomes PDV. Quantity 3 and price 10.5 carry over as they
                // are.
                Assert.Equal(("1", "Roba", 3m, "H87", 10.5m, true, 30m, 5m, 13m),
                    (line.RedniBroj, line.Naziv, line.Kolicina, line.Mj, line.Cijena, line.CijenaPostoji, line.Iznos, line.Rabat, line.PDV));
            }
        }

        [Fact]
        public void UBLVersionReadsVersionsAndUnknownProfileIsRefused()
        {
            string path = Path.Combine(Sample.NewFolder(), "v.xml");
            // A minimal document holding only the three version elements is enough for UBLVersion
            // to read them.
            File.WriteAllText(path, "<Invoice xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">\n"
                + " <cbc:UBLVersionID>2.1</cbc:UBLVersionID>\n <cbc:CustomizationID>urn:hr</cbc:CustomizationID>\n"
                + " <cbc:ProfileID>NekiInvoice</cbc:ProfileID>\n</Invoice>");

            var v = new UBLVersion(path);
            Assert.Equal(("2.1", "urn:hr", "NekiInvoice"), (v.UBLVersionID, v.CustomizationID, v.ProfileID.ID));
            // Reading the version succeeds; the unknown profile fails only when a class is
            // requested, and the message lists all four accepted profile ids.
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() => v.GetVersionType());
            Assert.Contains("Nepoznat ProfileID! Moguće vrijednosti: MojEracunInvoice, MojEracunInvoice-short, MojEracunInvoice-reduced, FinaInvoice", ex.Message);
        }
    }
}
