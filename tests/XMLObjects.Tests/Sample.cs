/*
 * Supplies the shared fixtures: fixed byte payloads, a fresh temporary folder per call, a fully
 * populated UBL21 invoice with one line and two attachments, and a populated reduced-profile
 * invoice. Tests compare what they read back against these same values and arrays, so changing a
 * field here means updating every assertion that expects it. The folders are not removed here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLObjects;
using XMLObjects.Entities;

namespace XMLObjects.Tests
{
    /// <summary>
    /// Builds the invoice the tests read back, in a temporary folder of its own.
    /// </summary>
    public static class Sample
    {
        /// <summary>
        /// These payloads are compared byte for byte after a round trip. Pdf becomes the main
        /// invoice document, and Extra1 and Extra2 become the two attachments, in that order.
        /// </summary>
        public static readonly byte[] Pdf = { 37, 80, 68, 70, 1, 2, 3 };
        public static readonly byte[] Extra1 = { 9, 8, 7 };
        public static readonly byte[] Extra2 = { 4, 5, 6, 7 };

        public static string NewFolder()
        {
            // A GUID in the folder name gives each call its own folder, so tests running in
            // parallel do not share files.
            string dir = Path.Combine(Path.GetTempPath(), "xmlobjects-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Passing withPrice false leaves Cijena unset, which the schema tests use to make the
        /// business rules fail on the line.
        /// </summary>
        public static UBL21 Build(bool withPrice = true)
        {
            var ubl = new UBL21();
            ubl.SenderOib = "12345678901";
            ubl.SenderPJ = "PJ1";
            ubl.ReceiverOib = "98765432109";
            ubl.ReceiverPJ = "PJ2";
            ubl.EmailoviPrimatelja = new List<string> { "a@example.hr", "b@example.hr" };
            ubl.InterniBroj = "1-1-1";
            ubl.IssueDate = new DateTime(2026, 12, 1);
            ubl.DatumDospjeca = new DateTime(2026, 12, 31);
            ubl.VrstaRacuna = "380";
            // The class's own profile constant is what version detection later reads back; tests
            // overwrite TipRacuna to produce a file in the other profile.
            ubl.TipRacuna = UBL21.ProfileID;
            ubl.PDFInvoice = Pdf;
            ubl.ParentDocumentID = "1-1-1";
            // Iznos is stored as given, not derived from the other fields. The figures agree: 2 ×
            // 12.50 is 25, less 0.1 of that is 22.5, and the saved file passes validation with
            // them.
            var line = new InvoiceLine { RedniBroj = "1", Naziv = "Usluga", Kolicina = 2, Mj = "H87", Iznos = 22.5m, PDV = 25, Rabat = 0.1m };
            if (withPrice) line.Cijena = 12.50m;
            ubl.Invoice.InvoiceLines.Add(line);
            // Insertion order survives a save and read: Attachments lists prilog1 then prilog2,
            // and AttachedDocuments[1] reads back as prilog1.
            ubl.AddAttachment(new XMLObjects.Factories.AttachedDocument { Naziv = "prilog1.txt", MimeCode = "text/plain", Sadrzaj = Extra1 });
            ubl.AddAttachment(new XMLObjects.Factories.AttachedDocument { Naziv = "prilog2.txt", MimeCode = "text/plain", Sadrzaj = Extra2 });
            return ubl;
        }

        public static string Save(UBL21 ubl, string dir, string name = "invoice.xml")
        {
            string path = Path.Combine(dir, name);
            ubl.Save(path);
            return path;
        }

        public static XMLObjects.UBLReduced.OutgoingInvoice BuildReduced()
        {
            // The factory returns an envelope whose nested objects already exist, so the property
            // chains below are assigned without creating anything first.
            var data = XMLObjects.Factories.UBLReducedFactory.Create();
            var invoice = data.InvoiceEnvelope.Invoice;
            // Version detection splits this at the final dash into the id and the version 1.0,
            // which selects the reduced schema and the UBL21Reduced class.
            invoice.ProfileID = "MojEracunInvoice-reduced-1.0";
            invoice.ID = "R-1";
            invoice.IssueDate = new DateTime(2026, 12, 1);
            invoice.DocumentCurrencyCode = "EUR";
            invoice.AccountingSupplierParty.Party.CompanyID = "12345678901";
            invoice.AccountingCustomerParty.Party.CompanyID = "98765432109";
            // A newly constructed line carries its own nested objects, so quantity, amount, item
            // and price fields are set in place.
            var line = new XMLObjects.UBLReduced.OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine { ID = "1" };
            line.InvoicedQuantity.Value = 3;
            line.InvoicedQuantity.unitCode = "H87";
            line.LineExtensionAmount.Value = 30;
            line.AllowanceCharge.Percentage = 5;
            line.Item.Name = "Roba";
            line.Item.AdditionalItemProperty.Name = "Boja";
            line.Item.AdditionalItemProperty.Value = "plava";
            line.Price.PriceAmount.Value = 10.5m;
            // The rate sits on a line-level tax total holding one subtotal; the reading class
            // reports this 13 as the line's PDV.
            var tax = new XMLObjects.UBLReduced.TaxTotalLineType();
            tax.TaxSubtotal.Add(new XMLObjects.UBLReduced.TaxSubtotalType());
            tax.TaxSubtotal[0].TaxCategory.Percent = 13;
            line.TaxTotal.Add(tax);
            invoice.InvoiceLine.Add(line);
            var doc = new XMLObjects.UBLReduced.OutgoingInvoiceAttachedDocument { ID = "D-1", ParentDocumentID = "R-1" };
            doc.Attachment.EmbeddedDocumentBinaryObject.filename = "racun.pdf";
            doc.Attachment.EmbeddedDocumentBinaryObject.mimeCode = "application/pdf";
            doc.Attachment.EmbeddedDocumentBinaryObject.Value = Pdf;
            data.AttachedDocumentEnvelope.Add(doc);
            return data;
        }

        public static string SaveReduced(string dir)
        {
            string path = Path.Combine(dir, "reduced.xml");
            // Saved through the generic XmlFactory for the reduced type rather than through a
            // wrapper class, so the reduced read path is tested against plain serialized output.
            new XMLObjects.Factories.XmlFactory(typeof(XMLObjects.UBLReduced.OutgoingInvoice)).SaveToFile(BuildReduced(), path, 4096);
            return path;
        }
    }
}
