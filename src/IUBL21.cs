/*
 * Contract for a disposable invoice document holding sender and receiver data, recipient emails,
 * invoice lines, dates, a PDF and attachments. It can be saved to a file or read as XML.
 */
using System;
using System.Collections.Generic;
using XMLObjects.Abstract;

namespace XMLObjects
{
	public interface IUBL21 : IDisposable
	{
		List<string> EmailoviPrimatelja { get; set; }
		string EmailPrimatelja { get; set; }
		IEnumerable<IInvoiceLine> Stavke { get; set; }

		string SenderOib { get; set; }
		string ReceiverOib { get; set; }
		string SenderPJ { get; set; }
		string ReceiverPJ { get; set; }
		string RacunIzradio { get; set; }
		string TipRacuna { get; set; }
		string VrstaRacuna { get; set; }
		string NacinPlacanja { get; set; }
		string BrojNaplatnogUredjaja { get; set; }
		string InterniBroj { get; set; }
		DateTime IssueDate { get; set; }
		DateTime? DatumDospjeca { get; set; }
		string ParentDocumentID { get; set; }
		byte[] PDFInvoice { get; set; }

		string OuterXml { get; }
		string GetEmailsAsString();

		void Save(string filename);

		/// <summary>
		/// The new keyword re-declares Dispose from IDisposable on this interface.
		/// </summary>
		new void Dispose();

		/// <summary>
		/// No setter here, so callers add items through AddAttachment.
		/// </summary>
		IEnumerable<IAttachedDocument> Attachments { get; }
		void AddAttachment(IAttachedDocument doc);
	}
}
