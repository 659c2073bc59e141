/*
 * Checks that XmlTransformer converts a saved invoice between the two profile strings and back,
 * keeping the parties, internal number, email and PDF intact. It also checks that removeEmpty
 * strips empty elements without leaving a working copy next to the output. Finally, a target with
 * no matching transformation must fail with NotSupportedException.
 */
using System;
using System.IO;
using XMLObjects.Helpers.Transformers;
using Xunit;

namespace XMLObjects.Tests
{
    public class XmlTransformerTests
    {
        [Fact]
        public void InvoiceIsConvertedToTheOtherProfileAndBack()
        {
            string dir = Sample.NewFolder();
            string source = Sample.Save(Sample.Build(), dir);
            string fina = Path.Combine(dir, "fina.xml");
            string back = Path.Combine(dir, "back.xml");

            // Each call uses a new transformer. The target profile string selects the
            // transformation, while the source profile comes from the file itself.
            new XmlTransformer().Transform(source, fina, "FinaInvoice");
            new XmlTransformer().Transform(fina, back, "MojEracunInvoice");

            var converted = new UBL21(fina);
            Assert.Equal("FinaInvoice", converted.TipRacuna);
            Assert.Equal(("12345678901", "98765432109", "1-1-1", "a@example.hr"),
                (converted.SenderOib, converted.ReceiverOib, converted.InterniBroj, converted.EmailPrimatelja));
            Assert.Equal(Sample.Pdf, converted.PDFInvoice);
            Assert.Equal(UBL21.ProfileID, new UBL21(back).TipRacuna);
        }

        [Fact]
        public void EmptyNodesAreRemoved()
        {
            string dir = Sample.NewFolder();
            var ubl = Sample.Build();
            // An empty SenderPJ is written as an empty cbc:ID element, which gives removeEmpty
            // something to strip.
            ubl.SenderPJ = "";
            string source = Sample.Save(ubl, dir);
            Assert.Contains("<cbc:ID />", File.ReadAllText(source));
            string dest = Path.Combine(dir, "fina.xml");

            new XmlTransformer().Transform(source, dest, "FinaInvoice", removeEmpty: true);

            Assert.DoesNotContain("<cbc:ID />", File.ReadAllText(dest));
            Assert.Equal("FinaInvoice", new UBL21(dest).TipRacuna);
            // No file named after the destination with a -copy suffix may remain after the
            // transform.
            Assert.False(File.Exists(dest + "-copy"));
        }

        [Fact]
        public void TargetWithoutXsltIsRefused()
        {
            string source = Sample.Save(Sample.Build(), Sample.NewFolder());
            var ex = Assert.Throws<NotSupportedException>(() => new XmlTransformer().Transform(source, source + ".out", "NemaInvoice"));
            // The message names both the source profile read from the file and the requested
            // target.
            Assert.Equal("Incompatible conversion MojEracunInvoice to NemaInvoice", ex.Message);
        }
    }
}
