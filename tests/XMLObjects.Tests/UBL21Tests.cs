/*
 * Round-trips the full UBL21 class through disk: build, save, reopen, and compare every mapped
 * field, including the envelope header copies of the party ids. Further tests create a file in
 * place with CreateNewInstance and wrap an existing PDF with UBL21Short. Others extract attachment
 * bytes and read files whose whitespace or default namespace has been stripped. All input comes
 * from Sample, and each test works in its own temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using XMLObjects;
using XMLObjects.Abstract;
using Xunit;

namespace XMLObjects.Tests
{
    public class UBL21Tests
    {
        [Fact]
        public void WrittenInvoiceReadsBack()
        {
            UBL21 built = Sample.Build();
            // The sender id appears both in the UBL body and, through GetData, in the envelope as
            // SupplierID; both copies must stay in step.
            Assert.Contains("<cbc:CompanyID>12345678901</cbc:CompanyID>", built.ToString());
            Assert.Contains("<SupplierID>12345678901</SupplierID>", built.GetData().Dump());
            string path = Sample.Save(built, Sample.NewFolder());

            var ubl = new UBL21(path);
            Assert.Equal("12345678901", ubl.SenderOib);
            Assert.Equal("12345678901", ubl.Header.SupplierID);
            Assert.Equal("PJ1", ubl.SenderPJ);
            Assert.Equal("98765432109", ubl.ReceiverOib);
            // BuyerID on the envelope mirrors ReceiverOib in the body.
            Assert.Equal("98765432109", ubl.OutgoingInvoice.BuyerID);
            Assert.Equal("PJ2", ubl.ReceiverPJ);
            Assert.Equal(new[] { "a@example.hr", "b@example.hr" }, ubl.EmailoviPrimatelja);
            Assert.Equal("a@example.hr", ubl.EmailPrimatelja);
            Assert.Equal("a@example.hr;b@example.hr;", ubl.GetEmailsAsString());
            Assert.Equal("1-1-1", ubl.InterniBroj);
            Assert.Equal(new DateTime(2026, 12, 1), ubl.IssueDate);
            Assert.Equal(new DateTime(2026, 12, 31), ubl.DatumDospjeca);
            Assert.Equal("380", ubl.VrstaRacuna);
            Assert.Equal(UBL21.ProfileID, ubl.TipRacuna);
            Assert.Equal("1-1-1", ubl.ParentDocumentID);
            Assert.Equal(Sample.Pdf, ubl.PDFInvoice);

            IInvoiceLine line = Assert.Single(ubl.Stavke);
            // CijenaPostoji is expected true here because the sample set Cijena.
            Assert.Equal(("1", "Usluga", 2m, "H87", 12.50m, 22.5m, 25m, 0.1m, true),
                (line.RedniBroj, line.Naziv, line.Kolicina, line.Mj, line.Cijena, line.Iznos, line.PDV, line.Rabat, line.CijenaPostoji));

            var attachments = ubl.Attachments.ToList();
            Assert.Equal(2, attachments.Count);
            Assert.Equal("prilog1.txt", attachments[0].Naziv);
            Assert.Equal("text/plain", attachments[0].MimeCode);
            Assert.Equal(Sample.Extra1, attachments[0].Sadrzaj);

            // Collapsing the whitespace between tags changes the file's layout, yet attachments
            // must still be found in order, so reading cannot depend on formatting.
            File.WriteAllText(path, Regex.Replace(File.ReadAllText(path), ">\\s+<", "><"));
            Assert.Equal(new[] { "prilog1.txt", "prilog2.txt" }, new UBL21(path).Attachments.Select(a => a.Naziv));
        }

        [Fact]
        public void NewInstanceIsFilledAndSavedInPlace()
        {
            string path = Path.Combine(Sample.NewFolder(), "new.xml");
            // CreateNewInstance writes the file immediately, before any field is set. Save with no
            // argument writes back to that same path, and the using block disposes the instance
            // afterwards.
            using (var ubl = UBL21.CreateNewInstance(path))
            {
                Assert.True(File.Exists(path));
                ubl.SenderOib = "11111111111";
                ubl.ReceiverOib = "22222222222";
                ubl.PDFInvoice = Sample.Pdf;
                ubl.Save();
            }

            var read = new UBL21(path);
            Assert.Equal("11111111111", read.SenderOib);
            Assert.Equal("22222222222", read.ReceiverOib);
            Assert.Equal(Sample.Pdf, read.PDFInvoice);

            string bare = Path.Combine(Path.GetDirectoryName(path), "bare.xml");
            using (var ubl = UBL21.CreateNewInstance(bare))
                ubl.Save();
            // An instance given no PDF or attachments saves with an empty attached-document list.
            Assert.Empty(new UBL21(bare).AttachedDocuments);
        }

        [Fact]
        public void ShortInvoiceWrapsPdf()
        {
            string dir = Sample.NewFolder();
            string pdf = Path.Combine(dir, "racun.pdf");
            File.WriteAllBytes(pdf, Sample.Pdf);
            var emails = new System.Collections.Generic.List<string> { "a@example.hr" };

            string path = Path.Combine(dir, "short.xml");
            // UBL21Short reads the PDF from the given path. Its last argument comes back as the
            // envelope's ElectronicID, and the profile read back is the short one.
            new UBL21Short("12345678901", "PJ1", "98765432109", "PJ2", emails, pdf, "E-1").Save(path);

            var ubl = new UBL21(path);
            Assert.Equal(Sample.Pdf, ubl.PDFInvoice);
            Assert.Equal(("12345678901", "98765432109", "a@example.hr", "E-1", UBL21Short.ProfileID),
                (ubl.SenderOib, ubl.ReceiverOib, ubl.EmailPrimatelja, ubl.OutgoingInvoice.ElectronicID, ubl.TipRacuna));
            // A PDF path that does not exist is rejected by the constructor with an
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new UBL21Short("1", "", "2", "", emails, Path.Combine(dir, "nema.pdf"), "E-2"));
        }

        [Fact]
        public void AttachmentIsWrittenToDisk()
        {
            string dir = Sample.NewFolder();
            var ubl = new UBL21(Sample.Save(Sample.Build(), dir));
            string dest = Path.Combine(dir, "prilog.bin");

            // Index 1 reads back as the first added attachment, prilog1, whose bytes are Extra1.
            ubl.SaveAttachmentContentToDisk(ubl.AttachedDocuments[1], dest);

            Assert.Equal(Sample.Extra1, File.ReadAllBytes(dest));
        }

        [Fact]
        public void EnvelopeWithoutNamespaceIsRead()
        {
            string path = Sample.Save(Sample.Build(), Sample.NewFolder());
            // Removing the envelope's default namespace must not affect reading the envelope
            // fields, the embedded invoice, or the attachments.
            File.WriteAllText(path, File.ReadAllText(path).Replace(" xmlns=\"http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2\"", ""));

            var ubl = new UBL21(path);
            Assert.Equal("12345678901", ubl.Header.SupplierID);
            Assert.Equal("98765432109", ubl.OutgoingInvoice.BuyerID);
            Assert.Equal(("1-1-1", "98765432109"), (ubl.InterniBroj, ubl.ReceiverOib));
            Assert.Equal(Sample.Extra2, ubl.Attachments.Last().Sadrzaj);
        }
    }
}
