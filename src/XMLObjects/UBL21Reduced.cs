/*
 * Adapts an invoice read by UBLReducedFactory.Read into the IUBL21 shape, with the line items as
 * its only readable data. Stavke maps each parsed invoice line into the shared InvoiceLine entity.
 * Attachments returns null, Dispose drops the parsed data, and every other member throws
 * NotSupportedException, so callers of this type can only read lines. ProfileID and SchemaType are
 * constants exposed for callers that pick a reader by profile or schema.
 */
using System;
using System.Collections.Generic;
using XMLObjects.Validation;
using XMLObjects.Factories;
using XMLObjects.Abstract;

namespace XMLObjects
{
    public class UBL21Reduced : IUBL21, IDisposable
    {
        public const string ProfileID = "MojEracunInvoice-reduced";
        public const SchemaType SchemaType = Validation.SchemaType.UBLReduced;

        /// <summary>
        /// Set once by the constructor and read only by Stavke; after Dispose sets it to null,
        /// enumerating Stavke throws NullReferenceException.
        /// </summary>
        XMLObjects.UBLReduced.OutgoingInvoice data = null;

        public UBL21Reduced(string path)
        {            
            data = XMLObjects.Factories.UBLReducedFactory.Read(path);
        }

        public IEnumerable<IAttachedDocument> Attachments
        {
            // Returns null rather than an empty sequence, so callers must check before
            // enumerating.
            get { return null; }
        }

        public void AddAttachment(IAttachedDocument doc)
        {
            throw new NotSupportedException();
        }



        /// <summary>
        /// From here on, every member except Dispose and the Stavke getter throws
        /// NotSupportedException unconditionally.
        /// </summary>
        public string BrojNaplatnogUredjaja
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public DateTime? DatumDospjeca
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Dispose()
        {
            data = null;
        }

        public List<string> EmailoviPrimatelja
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string EmailPrimatelja
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string GetEmailsAsString()
        {
            throw new NotSupportedException();
        }

        public string InterniBroj
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public DateTime IssueDate
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string NacinPlacanja
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string OuterXml
        {
            get { throw new NotSupportedException(); }
        }

        public string ParentDocumentID
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public byte[] PDFInvoice
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RacunIzradio
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string ReceiverOib
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string ReceiverPJ
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string SenderOib
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string SenderPJ
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Save(string filename)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<IInvoiceLine> Stavke
        {
            get
            {
                // Lazy: each line is mapped only when the caller advances the enumeration.
                foreach (var line in data.InvoiceEnvelope.Invoice.InvoiceLine)
                {
                    // Only the first TaxSubtotal of the first TaxTotal supplies the tax category;
                    // when either list is empty, PDV ends up as 0.
                    var tax = line.TaxTotal.Count > 0 && line.TaxTotal[0].TaxSubtotal.Count > 0 ? line.TaxTotal[0].TaxSubtotal[0].TaxCategory : null;
                    // Missing optional parts fall back to 0 through the null-conditional chains.
                    // CijenaPostoji records whether a PriceAmount existed, so a real zero price
                    // can be told apart from a missing one. Mj stays null when there is no
                    // InvoicedQuantity.
                    yield return new InvoiceLine()
                    {
                        RedniBroj = line.ID,
                        Naziv = line.Item?.Name,
                        Kolicina = line.InvoicedQuantity?.Value ?? 0,
                        Mj = line.InvoicedQuantity?.unitCode,
                        Cijena = line.Price?.PriceAmount?.Value ?? 0,
                        CijenaPostoji = line.Price?.PriceAmount != null,
                        Iznos = line.LineExtensionAmount?.Value ?? 0,
                        Rabat = line.AllowanceCharge?.Percentage ?? 0,
                        PDV = tax?.Percent ?? 0
                    };
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string TipRacuna
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string VrstaRacuna
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
