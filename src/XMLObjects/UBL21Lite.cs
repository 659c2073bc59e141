/*
 * Wraps a UBL 2.1 XML file loaded from disk and exposes invoice fields as properties backed by
 * XPath queries over it. Reads go through Get, which yields an empty string when nothing matches.
 * Writes go through Set, which only changes existing elements and throws NotSupportedException
 * when the target is missing, so nothing is ever added to the tree. The envelope helpers find the
 * first AttachedDocumentEnvelope or InvoiceEnvelope element and query from there. Three properties
 * keep plain in-memory values that never reach the XML, several members throw
 * NotSupportedException, and Save writes the edited tree back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using XMLObjects.Abstract;
using System.Xml;
using XMLObjects.Entities;
using System.Xml.Schema;
using XMLObjects.Validation;

namespace XMLObjects
{
    public class UBL21Lite : IUBL21, IDisposable
    {
        
        /// <summary>
        /// Loaded once in the constructor and shared by every member; Dispose sets it to null,
        /// after which any member that touches it throws NullReferenceException.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Binds the prefixes that every XPath query in this class relies on, so a query can only
        /// use a prefix registered here.
        /// </summary>
        private XmlNamespaceManager ns;

        public UBL21Lite(string path)
        {
            doc = new XmlDocument();
            doc.Load(path);
            ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("i", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            ns.AddNamespace("a", "urn:oasis:names:specification:ubl:schema:xsd:AttachedDocument-2");
            ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            ns.AddNamespace("sac", "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2");
            ns.AddNamespace("sig", "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2");
            ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.AddNamespace("def", "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2");
        }

        public string OuterXml { get { return doc.OuterXml; } }

        public void Save(string filename)
        {
            // FileMode.Create overwrites an existing file, and FileShare.Delete lets other
            // processes delete the file while it is open for writing.
            using (var stream = new FileStream(filename, FileMode.Create,
                FileAccess.Write, FileShare.Delete))
            {
                doc.Save(stream);
            }
        }

        /// <summary>
        /// Returns the inner text of the first element matching q, or an empty string when nothing
        /// matches or the match is not an element, so callers cannot tell a missing element from an
        /// empty one.
        /// </summary>
        private string Get(string q)
        {
            var e = doc.SelectSingleNode(q, ns) as XmlElement;
            if (e == null) return string.Empty;
            return e.InnerText;
        }

        /// <summary>
        /// Overwrites the text of the first element matching selector and never creates one, so
        /// every setter using this throws NotSupportedException on a document that lacks the
        /// target.
        /// </summary>
        private void Set(string selector, string value)
        {
            ((doc.SelectSingleNode(selector, ns) as XmlElement) ?? throw new NotSupportedException()).InnerText = value;
        }

        /// <summary>
        /// Takes the first element in the whole document whose qualified name equals element, so a
        /// prefixed tag would not match, and an empty q returns that element itself. A q starting
        /// with "//" still searches from the document root, while "./" and ".//" stay inside the
        /// envelope. With no such element, node is null: an empty q then returns null and any other
        /// q throws NullReferenceException.
        /// </summary>
        private XmlElement ParentXmlElement(string element, string q)
        {
            var node = doc.GetElementsByTagName(element)[0];            
            if (string.IsNullOrEmpty(q))
                return node as XmlElement;
            return node.SelectSingleNode(q, ns) as XmlElement;
        }

        private XmlElement AttachmentEnvelope(string q = "")
        {
            return ParentXmlElement("AttachedDocumentEnvelope", q);
        }

        private XmlElement InvoiceEnvelope(string q = "")
        {
            return ParentXmlElement("InvoiceEnvelope", q);
        }

        public DateTime IssueDate
        {
            get
            {
                // The leading "//" runs from the document root, so this reads the first
                // cbc:IssueDate anywhere in the file; any text not in yyyy-MM-dd form throws
                // FormatException.
                var e = AttachmentEnvelope("//cbc:IssueDate");
                return XmlConvert.ToDateTime(e.InnerText, "yyyy-MM-dd");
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
                // Relative query: the first cbc:EmbeddedDocumentBinaryObject inside the
                // attached-document envelope, holding base64 content; the setter overwrites that
                // same element.
                var e = AttachmentEnvelope(".//cbc:EmbeddedDocumentBinaryObject");
                return Convert.FromBase64String(e.InnerText);
            }
            set
            {
                var e = AttachmentEnvelope(".//cbc:EmbeddedDocumentBinaryObject");
                e.InnerText = Convert.ToBase64String(value);
            }
        }

        public DateTime? DatumDospjeca
        {
            get
            {
                var s = Get("//cbc:PaymentDueDate");
                if (string.IsNullOrEmpty(s)) return null;
                return XmlConvert.ToDateTime(s, "yyyy-MM-dd");
            }
            set
            {
                // A null value leaves the existing due date untouched rather than clearing it.
                if (!value.HasValue) return;
                var d = XmlConvert.ToString(value.Value, "yyyy-MM-dd");
                Set("//cbc:PaymentDueDate", d);
            }
        }
        public string VrstaRacuna
        {
            get { return Get("//cbc:InvoiceTypeCode"); }
            set { Set("//cbc:InvoiceTypeCode", value); }
        }
        public string TipRacuna
        {
            get { return Get("//cbc:ProfileID"); }
            set { Set("//cbc:ProfileID", value); }
        }
        public string NacinPlacanja { get; set; }

        public string InterniBroj
        {
            get
            {
                var e = InvoiceEnvelope("./i:Invoice/cbc:ID");
                return e.InnerText;
            }
            set
            {                
                var e = InvoiceEnvelope("./i:Invoice/cbc:ID");
                e.InnerText = value;
            }
        }

        public string ReceiverOib
        {
            get { return Get("//cac:AccountingCustomerParty//cac:PartyLegalEntity/cbc:CompanyID"); }
            set { Set("//cac:AccountingCustomerParty//cac:PartyLegalEntity/cbc:CompanyID", value); }
        }
        public string ReceiverPJ
        {
            get { return Get("//cac:AccountingCustomerParty//cac:PartyIdentification/cbc:ID"); }
            set { Set("//cac:AccountingCustomerParty//cac:PartyIdentification/cbc:ID", value); }
        }
        public string EmailPrimatelja
        {
            get {
                var s = Get("//cac:AccountingCustomerParty/cac:AccountingContact/cbc:ElectronicMail");
                if (string.IsNullOrEmpty(s)) return null;
                // Returns only the first ';'-separated address, so "one@x;two@x;" yields "one@x".
                return s.Split(new char[] { ';' })[0];
            }
            set
            {
                if (value != null)
                {
                    // Prepends the value and writes the list back through EmailoviPrimatelja:
                    // stored "b@x;" becomes ["a@x", "b@x", ""] and is written as "a@x;b@x;", while
                    // with nothing stored the one-item list is written as "a@x" with no separator.
                    var mails = EmailoviPrimatelja ?? new List<string>();
                    mails.Insert(0, value);
                    EmailoviPrimatelja = mails;
                }
            }
        }

        public List<string> EmailoviPrimatelja
        {
            get
            {
                var s = Get("//cac:AccountingCustomerParty/cac:AccountingContact/cbc:ElectronicMail");
                if (!string.IsNullOrEmpty(s))
                {
                    List<string> mails = new List<string>();
                    // Split keeps empty entries, so a trailing ';' adds an empty last item; Split
                    // always returns at least one item, so null here means the element is missing
                    // or empty.
                    var items = s.Split(new char[] { ';' });
                    foreach (var item in items)
                        mails.Add(item);
                    if (mails.Count > 0)
                        return mails;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Any count other than one joins the non-empty entries, each followed by ';'
                    // (["a", "", "b"] gives "a;b;", an empty list gives ""). Exactly one item is
                    // written as-is, and a null list is ignored.
                    if (value.Count != 1)
                    {
                        StringBuilder b = new StringBuilder();
                        foreach (var item in value)
                        {
                            if (!string.IsNullOrEmpty(item)) b.Append(item + ";");
                        }
                        Set("//cac:AccountingCustomerParty/cac:AccountingContact/cbc:ElectronicMail", b.ToString());
                    }
                    else
                        Set("//cac:AccountingCustomerParty/cac:AccountingContact/cbc:ElectronicMail", value[0]);
                }
            }
        }
        /// <summary>
        /// Re-parses the element on each EmailoviPrimatelja read and returns every non-empty
        /// address followed by ';', or null when none is stored.
        /// </summary>
        public string GetEmailsAsString()
        {            
            string emails = null;
            if (EmailoviPrimatelja != null)
            {
                StringBuilder b = new StringBuilder();
                foreach (var item in EmailoviPrimatelja)
                {
                    if(!string.IsNullOrEmpty(item)) b.Append(item + ";");
                }
                emails = b.ToString();
            }
            return emails;
        }

        /// <summary>
        /// These two, like NacinPlacanja, live only on this object and are never read from or
        /// written to the XML.
        /// </summary>
        public string BrojNaplatnogUredjaja { get; set; }
        public string RacunIzradio { get; set; }

        public string ParentDocumentID
        {
            get
            {
                return AttachmentEnvelope("//cbc:ParentDocumentID").InnerText;                
            }
            set
            {
                AttachmentEnvelope("//cbc:ParentDocumentID").InnerText = value;
            }
        }

        public IEnumerable<IAttachedDocument> Attachments
        {
            get
            {
                // The first child of the attached-document envelope is skipped. Each later child
                // is cast to XmlElement and must contain a cbc:EmbeddedDocumentBinaryObject. Its
                // filename attribute, with directory parts removed, gives the name, and its base64
                // text gives the content. Nothing is read until enumeration.
                var attachments = AttachmentEnvelope("").ChildNodes;
                bool first = true;
                foreach (XmlElement e in attachments)
                {
                    if (first) { first = false; continue; }
                    var binobj = e.SelectSingleNode(".//cbc:EmbeddedDocumentBinaryObject",ns) as XmlElement;
                    yield return new AttachedDocument()
                    {
                        Naziv = Path.GetFileName(binobj.GetAttribute("filename")),
                        Sadrzaj = Convert.FromBase64String(binobj.InnerText)
                    };
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public IEnumerable<IInvoiceLine> Stavke
        {
            get
            {
                // "//cac:InvoiceLine" searches from the document root, so every invoice line in
                // the file is returned; the envelope lookup only has to succeed.
                var nodes = InvoiceEnvelope("").SelectNodes("//cac:InvoiceLine", ns);                
                if (nodes.Count > 0)
                {                    
                    foreach (XmlElement e in nodes)
                    {
                        var s = new InvoiceLine();
                        // Each field is parsed in its own try block so a missing element or bad
                        // number does not drop the line. Cijena and Kolicina then fall back to
                        // zero, and the other fields keep the values InvoiceLine starts with.
                        // InnerXml is parsed, so markup inside an amount makes it fail.
                        try {
                            s.Cijena = XmlConvert.ToDecimal(e.SelectSingleNode("./cac:Price/cbc:PriceAmount", ns).InnerXml);
                        }catch(Exception ex){
                            s.Cijena = Decimal.Zero;
                        }

                        try
                        {
                            s.Iznos = XmlConvert.ToDecimal(e.SelectSingleNode("./cbc:LineExtensionAmount", ns).InnerXml);
                        }
                        catch (Exception ex) { }

                        try {
                            s.Kolicina = XmlConvert.ToDecimal(e.SelectSingleNode("./cbc:InvoicedQuantity", ns).InnerXml);
                        }catch(Exception ex){
                            s.Kolicina = Decimal.Zero;
                        }

                        // No unit code is read; every line gets this fixed text.
                        s.Mj = "Kol.";

                        try {
                            s.Naziv = e.SelectSingleNode("./cac:Item/cbc:Name", ns).InnerXml;
                        }catch(Exception ex1){}
                        try
                        {
                            s.PDV = XmlConvert.ToDecimal(e.SelectSingleNode("./cac:TaxTotal/cac:TaxSubtotal/cac:TaxCategory/cbc:Percent", ns).InnerXml);
                        }
                        catch (Exception ex1) { }
                        try {
                            s.Rabat = XmlConvert.ToDecimal(e.SelectSingleNode("./cac:AllowanceCharge/cbc:MultiplierFactorNumeric", ns).InnerXml);
                        }
                        catch(Exception ex1){}
                        try
                        {
                            s.RedniBroj = e.SelectSingleNode("./cbc:ID", ns).InnerXml;
                        }
                        catch (Exception ex1) { }

                        yield return s;
                    }
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override string ToString()
        {
            return doc.OuterXml;
        }

        public void Dispose()
        {
            doc = null;
        }

        public void AddAttachment(IAttachedDocument doc)
        {
            throw new NotSupportedException();
        }

        public string SenderOib
        {
            get
            {                                
                // Read from the first def:SupplierID anywhere in the document; empty string when
                // absent.
                return Get("//def:SupplierID");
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
    }  
}
