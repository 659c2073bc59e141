/*
 * Builds a short-profile UBL21 invoice in memory from sender and receiver identifiers, recipient
 * emails and a PDF read from disk. It fixes ProfileID, InvoiceType 1 and HRK currency, and Save
 * passes straight to UBL21.Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLObjects.Entities;
using XMLObjects.Abstract;

namespace XMLObjects
{
    public class UBL21Short
    {
        public const string ProfileID = "MojEracunInvoice-short";
        public const Validation.SchemaType SchemaType = Validation.SchemaType.HRInvoice;

        UBL21 ubl;
        public UBL21Short(string posOib, string posPJ, string primOib, string primPJ, 
            List<string> emails, 
            string PDFpath,
            string electronicID)
        {
            ubl = new UBL21();            
            ubl.SenderOib = posOib;
            ubl.SenderPJ = posPJ;
            ubl.ReceiverOib = primOib;
            ubl.ReceiverPJ = primPJ;
            // The PDF is checked only after the sender and receiver fields are set, and a missing
            // file throws ArgumentException out of the constructor.
            if (!File.Exists(PDFpath))
                throw new ArgumentException("PDF file does not exist!");
            ubl.PDFInvoice = File.ReadAllBytes(PDFpath);
            ubl.EmailoviPrimatelja = emails;
            ubl.Invoice.ProfileID = ProfileID;
            ubl.Header.InvoiceType = 1;
            ubl.Invoice.DocumentCurrencyCode = CurrencyCode.HRK;
            ubl.OutgoingInvoice.ElectronicID = electronicID;
        }

        public void Save(string path)
        {
            ubl.Save(path);
        }
    }
}
