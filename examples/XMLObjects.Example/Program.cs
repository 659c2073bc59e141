/*
 * Builds one invoice through the UBL21 setters, saves it to the path given as the only argument,
 * validates that saved file against the HRInvoice schema and prints the result message, then
 * reopens it through UBLFactory and prints the sender, receiver, number, e-mails and each line.
 * Exits with 1 when the argument count is not exactly one, otherwise with 0.
 */
using System;
using System.Collections.Generic;
using XMLObjects;
using XMLObjects.Abstract;
using XMLObjects.Entities;
using XMLObjects.Helpers;
using XMLObjects.Validation;

if (args.Length != 1)
{
    Console.Error.WriteLine("Upotreba: dotnet run --project examples/XMLObjects.Example -- <output.xml>");
    return 1;
}
string path = args[0];

// Račun: pošiljatelj, primatelj, e-mail, broj, datumi, profil, jedna stavka i nekoliko bajtova PDF-a
var ubl = new UBL21();
ubl.SenderOib = "12345678901";
ubl.ReceiverOib = "98765432109";
ubl.EmailoviPrimatelja = new List<string> { "racuni@example.hr" };
ubl.InterniBroj = "1-1-1";
ubl.IssueDate = DateTime.Today;
ubl.DatumDospjeca = DateTime.Today.AddDays(30);
ubl.TipRacuna = UBL21.ProfileID;
ubl.Invoice.InvoiceLines.Add(new InvoiceLine { RedniBroj = "1", Naziv = "Usluga", Kolicina = 2, Cijena = 12.50m, Iznos = 25, PDV = 25 });
ubl.PDFInvoice = new byte[] { 37, 80, 68, 70, 45 };
ubl.Save(path);

// Takes the same path that Save just wrote, so it has to run after Save.
var validator = new SchemaValidator(path, SchemaType.HRInvoice);
validator.Validate();
Console.WriteLine(validator.ValidationResult.Message);

using (IUBL21 read = UBLFactory.CreateNew(path))
{
    Console.WriteLine("Pošiljatelj: " + read.SenderOib + ", primatelj: " + read.ReceiverOib + ", broj: " + read.InterniBroj);
    Console.WriteLine("E-mail: " + read.GetEmailsAsString());
    foreach (IInvoiceLine s in read.Stavke)
        Console.WriteLine("Stavka " + s.RedniBroj + ": " + s.Naziv + ", " + s.Kolicina + " x " + s.Cijena + " = " + s.Iznos + ", PDV " + s.PDV + "%");
}
return 0;
