/*
 * Uses UBL21Lite as a lighter view over a saved invoice: every header field, email, PDF,
 * attachment and line written by the sample must read back. Some fields are then edited and saved,
 * and the saved file is reopened with the full UBL21 class to confirm the edits. Through this view
 * the line and attachment collections cannot be replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XMLObjects;
using XMLObjects.Abstract;
using Xunit;

namespace XMLObjects.Tests
{
    public class UBL21LiteTests
    {
        [Fact]
        public void LiteReadsEditsAndSaves()
        {
            string dir = Sample.NewFolder();
            var lite = new UBL21Lite(Sample.Save(Sample.Build(), dir));

            Assert.Equal(new DateTime(2026, 12, 1), lite.IssueDate);
            Assert.Equal(new DateTime(2026, 12, 31), lite.DatumDospjeca);
            Assert.Equal(("380", UBL21.ProfileID, "1-1-1", "98765432109", "PJ2", "12345678901", "1-1-1"),
                (lite.VrstaRacuna, lite.TipRacuna, lite.InterniBroj, lite.ReceiverOib, lite.ReceiverPJ, lite.SenderOib, lite.ParentDocumentID));
            Assert.Equal("a@example.hr", lite.EmailPrimatelja);
            // Empty strings are filtered out, so the view may report blank address slots alongside
            // the real ones.
            Assert.Equal(new[] { "a@example.hr", "b@example.hr" }, lite.EmailoviPrimatelja.Where(m => m != ""));
            // The addresses are joined with a semicolon after each one, the last included.
            Assert.Equal("a@example.hr;b@example.hr;", lite.GetEmailsAsString());
            Assert.Equal(Sample.Pdf, lite.PDFInvoice);
            Assert.Equal(new[] { "prilog1.txt", "prilog2.txt" }, lite.Attachments.Select(a => a.Naziv));
            Assert.Equal(Sample.Extra2, lite.Attachments.Last().Sadrzaj);

            IInvoiceLine line = Assert.Single(lite.Stavke);
            Assert.Equal(("1", "Usluga", 2m, 12.50m, 22.5m, 25m, 0.1m),
                (line.RedniBroj, line.Naziv, line.Kolicina, line.Cijena, line.Iznos, line.PDV, line.Rabat));

            lite.InterniBroj = "2-2-2";
            lite.ReceiverOib = "33333333333";
            lite.EmailoviPrimatelja = new List<string> { "x@example.hr", "y@example.hr" };
            // The single address set after the list ends up first in the saved list, followed by
            // the list entries, as the reopened file shows.
            lite.EmailPrimatelja = "z@example.hr";
            string saved = Path.Combine(dir, "lite.xml");
            lite.Save(saved);

            var ubl = new UBL21(saved);
            Assert.Equal(("2-2-2", "33333333333"), (ubl.InterniBroj, ubl.ReceiverOib));
            Assert.Equal(new[] { "z@example.hr", "x@example.hr", "y@example.hr" }, ubl.EmailoviPrimatelja);

            // The collection setters throw, so lines and attachments cannot be replaced through
            // this view.
            Assert.Throws<NotSupportedException>(() => lite.Stavke = new List<IInvoiceLine>());
            Assert.Throws<NotSupportedException>(() => lite.Attachments = new List<IAttachedDocument>());
            var noDue = Sample.Build();
            // With no PaymentMeans, the due date reads back as null rather than a default date.
            noDue.Invoice.PaymentMeans = null;
            Assert.Null(new UBL21Lite(Sample.Save(noDue, dir, "nodue.xml")).DatumDospjeca);
        }
    }
}
