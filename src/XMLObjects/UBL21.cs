/*
 * Reads, edits and writes an invoice envelope XML file and its nested Invoice and AttachedDocument
 * elements. Loading deserializes the file several times over: once as a whole into an
 * OutgoingInvoicesData root, then again to pull out the first Invoice and every AttachedDocument
 * as separate objects. Edits go to those objects through the interface properties, which create
 * missing intermediate objects on demand. GetXmlDocument merges the root, the Invoice and the
 * attached documents back into one XmlDocument, and Save, ToString and OuterXml all build on it.
 * Attachment bytes are read back from the file on disk by each AttachedDocument's load-order
 * Index, not from memory.
 */
namespace XMLObjects
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using XMLObjects;
    using XMLObjects.Entities;
    using XMLObjects.Helpers;
    using XMLObjects.Validation;

    /// <summary>
    /// Keeps the envelope root and the Invoice and AttachedDocuments objects apart until they are
    /// merged when the XML is built. The first AttachedDocument is reserved for the parent document
    /// (PDFInvoice, ParentDocumentID), and Attachments yields only the entries after it.
    /// </summary>
    public class UBL21 : IDisposable, IUBL21
    {
        /// <summary>
        /// The file every loader reads and the default Save target; the default constructor leaves
        /// it unset.
        /// </summary>
        private string _path;
        /// <summary>
        /// Root object; Header and OutgoingInvoice pass straight through to it, while Invoice and
        /// AttachedDocuments are kept beside it.
        /// </summary>
        OutgoingInvoicesData data;
        XmlSerializer xs;
        #region FileStream
        /// <summary>
        /// Only the Reader mode of the protected constructor keeps this open for the object's
        /// lifetime; Dispose releases it.
        /// </summary>
        Stream stream;
        #endregion
        #region Static Fields
        /// <summary>
        /// Uvijek je MojEracunInvoice
        /// </summary>
        public const string ProfileID = "MojEracunInvoice";
        public const SchemaType SchemaType = SchemaType.HRInvoice;
        #endregion
        /// <summary>
        /// Set by Init and read by LoadXml to choose between the namespaced and the namespace-free
        /// deserialization path.
        /// </summary>
        bool canDeserialize;
        /// <summary>
        /// Namespace given to the root serializer when the file is accepted by the plain check in
        /// Init, and when writing a new empty file.
        /// </summary>
        readonly string defaultNamespace = "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2";

        public UBL21()
        {
            this.data = new OutgoingInvoicesData();
            this.Invoice = new Invoice();
            this.AttachedDocuments = new List<AttachedDocument>();
        }

        /// <summary>
        /// Loads an existing file without holding it open; Init must run before LoadXml because it
        /// sets the serializer and canDeserialize that LoadXml uses.
        /// </summary>
        public UBL21(string path)
        {
            try {
                _path = path;
                Init();
                LoadXml();
            }
            catch(Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reader mode opens the file and loads it; Writer mode creates or truncates the file,
        /// writes an empty root into it and closes it again.
        /// </summary>
        protected UBL21(string path, UBLInvoiceAction UBLInvoiceAction)
        {
            if (UBLInvoiceAction == UBLInvoiceAction.Reader) {
                this._path = path;
                // Opened with FileShare.ReadWrite so the loaders, which open their own read
                // streams on the same path, are not blocked by this handle.
                this.stream = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                try {
                    Init();
                    LoadXml();
                }
                catch (Exception) {
                    // Releases the held handle on a failed load so the file is not left open by an
                    // object the caller never receives.
                    this.stream.Dispose();
                    throw;
                }
            } else {
                this._path = path;
                // The using block closes the stream once the empty document is written, so Dispose
                // later has no open handle to release in this mode.
                using (this.stream = new FileStream(_path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) {
                    this.data = new OutgoingInvoicesData();
                    this.Invoice = new Invoice();
                    this.AttachedDocuments = new List<AttachedDocument>();
                    var x = new XmlSerializer(typeof(OutgoingInvoicesData), defaultNamespace);
                    x.Serialize(this.stream, data);
                }
            }
        }

        /// <summary>
        /// Always goes through Writer mode, so any existing file at the path is overwritten with an
        /// empty envelope.
        /// </summary>
        public static UBL21 CreateNewInstance(string path)
        {
            return new UBL21(path, UBLInvoiceAction.Writer);
        }

        /// <summary>
        /// Decides how the root will be deserialized, by testing the file with a serializer that
        /// has no default namespace.
        /// </summary>
        private void Init()
        {
            xs = new XmlSerializer(typeof(OutgoingInvoicesData));
            using (var read = new XmlTextReader(_path)) {
                // CanDeserialize only checks whether the reader's root element matches what the
                // serializer expects; the reader is closed right after.
                canDeserialize = xs.CanDeserialize(read);
            }
            //Ovo može oboje
            if (canDeserialize) {
                // Files that passed the check are then read through a serializer that uses the
                // default namespace.
                xs = new XmlSerializer(typeof(OutgoingInvoicesData), defaultNamespace);
            } else {
                // Otherwise the root is renamed to a plain, namespace-free element name and the
                // file is later read through XmlTextReaderNoNamespace.
                var noNamespace = new XmlAttributeOverrides();
                noNamespace.Add(typeof(OutgoingInvoicesData), new XmlAttributes { XmlRoot = new XmlRootAttribute(nameof(OutgoingInvoicesData)) });
                xs = new XmlSerializer(typeof(OutgoingInvoicesData), noNamespace);
            }
        }

        /// <summary>
        /// Fills data, Invoice and AttachedDocuments by opening the file three separate times.
        /// </summary>
        private void LoadXml()
        {
            using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                if (canDeserialize) {
                    data = (OutgoingInvoicesData)xs.Deserialize(fs);
                } else {
                    using (var xtnns = new XmlTextReaderNoNamespace(fs)) {
                        data = (OutgoingInvoicesData)xs.Deserialize(xtnns);
                    }
                }
            }

            // Invoice comes from the first Invoice element found anywhere in the file, and is null
            // if there is none.
            Invoice = LoadXmlPart<Invoice>();
            AttachedDocuments = LoadXmlPartAsList<AttachedDocument>();
            // Numbers attachments 0, 1, 2... in document order; GetAttachmentContent and
            // SaveAttachmentContentToDisk count AttachedDocument elements the same way, so these
            // numbers must match that order.
            for (int i = 0; i < AttachedDocuments.Count; i++) {
                AttachedDocuments[i].Index = i;
            }
        }

        /// <summary>
        /// Scans the file for the first element whose name equals the type name and deserializes
        /// just that subtree with a serializer for T.
        /// </summary>
        private T LoadXmlPart<T>() where T : XMLObjects.Abstract.TopElement
        {
            using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                var xrs = new XmlReaderSettings();
                var reader = XmlReader.Create(fs, xrs);
                while (reader.Read()) {
                    // reader.Name includes any prefix, so a prefixed element such as x:Invoice
                    // would not match the bare type name.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == typeof(T).Name) {
                        try {
                            XmlSerializer serializer = new XmlSerializer(typeof(T));
                            return (T)serializer.Deserialize(reader);
                        }
                        catch (Exception) {
                            throw;
                        }
                    }
                }
                // Reached when no matching element exists; for a reference type this is null.
                return default(T);
            }
        }

        /// <summary>
        /// Collects every element named after T, in document order, into a new list that is empty
        /// if none match.
        /// </summary>
        private List<T> LoadXmlPartAsList<T>() where T : XMLObjects.Abstract.TopElement
        {
            using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                var xrs = new XmlReaderSettings();
                var reader = XmlReader.Create(fs, xrs);
                List<T> ret = new List<T>();
                while (reader.Read()) {
                    // An inner while rather than an if: Deserialize leaves the reader on the node
                    // after the element, so a sibling of the same name that follows directly is
                    // picked up here without an extra Read, which could otherwise step past it.
                    while (reader.NodeType == XmlNodeType.Element && reader.Name == typeof(T).Name) {
                        XmlSerializer serializer = new XmlSerializer(typeof(T));
                        ret.Add((T)serializer.Deserialize(reader));
                    }
                }
                return ret;
            }
        }

        #region Nested enter objects
        /// <summary>
        /// Class representing Header object in OutgoingInvoicesData
        /// </summary>
        public Header Header
        { get { return data.Header; } set { data.Header = value; } }
        /// <summary>
        /// Class representing OutgoingInvoice object in OutgoingInvoicesData
        /// </summary>
        public OutgoingInvoice OutgoingInvoice
        {  get { return data.OutgoingInvoice; } set { data.OutgoingInvoice = value; } }
        #endregion Nested enter objects
        #region Nested returning objects
        /// <summary>
        /// Represents Invoice xml tag  is </Invoice>
        /// </summary>
        public Invoice Invoice
        { get; set; }

        /// <summary>
        /// Predstavlja tagove unutar <Items>  
        /// </summary>
        public List<AttachedDocument> AttachedDocuments { get; set; }
        #endregion Nested returning objects
        #region Functions

        public OutgoingInvoicesData GetData()
        {
            return data;
        }

        /// <summary>
        /// Returns a one-node XmlDocument holding a copy of a matching element. Because scanning
        /// continues, a later match replaces an earlier one, so the last match wins; the result is
        /// null if nothing matches.
        /// </summary>
        protected XmlDocument GetElement(string elem, string attribute = null, string value = null)
        { //RETURN portion of xml
            XmlDocument ret = null;
            using (var reader = new XmlTextReader(this._path)) {
                while (reader.Read()) {
                    XmlNodeType nType = reader.NodeType;
                    if (nType == XmlNodeType.Element && reader.Name.Equals(elem)) {
                        // With no attribute given, the name alone decides; otherwise the
                        // attribute's value must equal value, so a null value matches elements
                        // that lack the attribute.
                        if (string.IsNullOrEmpty(attribute) ? true : (string.Equals(reader.GetAttribute(attribute), value))) {
                            ret = new XmlDocument();
                            // ReadSubtree limits ReadNode to this element and its descendants.
                            XmlNode node = ret.ReadNode(reader.ReadSubtree());
                            ret.AppendChild(node);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes to a uniquely named temporary file next to the target and copies it over the
        /// target only after the write has finished, so the target is not touched if building or
        /// writing the XML throws.
        /// </summary>
        public void Save(string path = "")
        {
            string p = !string.IsNullOrEmpty(path) ? path : _path;
            // For example a target invoice.xml gets a temporary name such as invoice.xml-<new
            // guid>.
            string name = p + "-" + Guid.NewGuid().ToString();
            XmlDocument doc = GetXmlDocument();
            using (TextWriter sww = new StreamWriter(name, false, Encoding.UTF8)) {
                doc.Save(sww);
            }
            // Copy overwrites the target; the temporary file is deleted afterwards.
            File.Copy(name, p, true);
            if (File.Exists(name)) File.Delete(name);
        }

        /// <summary>
        /// Builds the merged document that Save, ToString and OuterXml share; it does not change
        /// data, Invoice or AttachedDocuments.
        /// </summary>
        private XmlDocument GetXmlDocument()
        {
            var dataFile = new XmlDocument(new NameTable());
            var invoice = new XmlDocument(new NameTable());
            var attachedDocs = new XmlDocument(new NameTable());
            // The root is loaded from its own Dump output, without the Invoice or attachments,
            // which are inserted below.
            dataFile.LoadXml(data.Dump(false));
            invoice.LoadXml(Invoice.Dump(true));

            StringBuilder sb = new StringBuilder();
            // The attached documents are wrapped in one Items element so that several fragments
            // can be parsed as a single document.
            sb.Append("<Items>");
            foreach (var item in AttachedDocuments) {
                sb.Append(item.Dump(true));
            }
            sb.Append("</Items>");
            attachedDocs.LoadXml(sb.ToString());
            // The root XML must contain InvoiceEnvelope and AttachedDocumentEnvelope elements;
            // only the first of each receives the content. ImportNode is needed because nodes from
            // another XmlDocument cannot be appended directly.
            dataFile.GetElementsByTagName("InvoiceEnvelope")[0].AppendChild(dataFile.ImportNode(invoice.DocumentElement, true));
            foreach (XmlNode item in attachedDocs.DocumentElement.ChildNodes) {
                dataFile.GetElementsByTagName("AttachedDocumentEnvelope")[0].AppendChild(dataFile.ImportNode(item, true));
            }

            return dataFile;
        }

        /// <summary>
        /// Kao i svaki stream, changes aren't reflected to real file untill streams are closed!
        /// </summary>
        protected byte[] GetAttachmentContent(XMLObjects.Entities.AttachedDocument doc)
        {
            // External attachments are read whole from their own path; the index lookup below is
            // only for embedded ones.
            if (doc.IsExternal) {
                return File.ReadAllBytes(doc.ExternalPath);
            }
            int index;
            // The index comes from LoadXml; AddAttachment does not set it.
            if (doc.Index.HasValue) index = doc.Index.Value;
            else throw new ArgumentException("AttachedDocument nije indexiran!");
            using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                var xrs = new XmlReaderSettings();
                xrs.CloseInput = false;
                var nt = doc.GetNameTable();
                xrs.NameTable = nt;
                // Counts AttachedDocument elements in the file to find the one at the requested
                // index.
                int i = 0; // AttachedDocument counter
                var reader = XmlReader.Create(fs, xrs);
                while (reader.Read()) {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == nameof(AttachedDocument)) {
                        if (i == index) {
                            while (reader.Read()) {
                                // The element is matched by its literal prefixed name, so the file
                                // must use exactly this prefix.
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "cbc:EmbeddedDocumentBinaryObject") {
                                    reader.MoveToContent();
                                    const int length = 4096;
                                    byte[] charBuffer = new byte[length];
                                    int read = 0;
                                    MemoryStream stream = new MemoryStream();
                                    BinaryWriter bw = new BinaryWriter(stream);
                                    // Decodes the base64 text in chunks of up to 4096 bytes until
                                    // the reader reports 0 bytes.
                                    while ((read = reader.ReadElementContentAsBase64(charBuffer, 0, charBuffer.Length)) > 0) {
                                        bw.Write(charBuffer, 0, read);
                                    }
                                    return stream.ToArray();
                                }
                            }
                            break;
                        }
                        ++i;
                    }
                }
            }
            // Reached when the file has fewer AttachedDocument elements than index + 1, or when no
            // binary element is found after the matched one.
            return null;
        }

        /// <summary>
        /// Same search as GetAttachmentContent, but streams the decoded bytes into destPath instead
        /// of memory and does not handle external documents. Nothing is written when no match is
        /// found.
        /// </summary>
        public void SaveAttachmentContentToDisk(XMLObjects.Entities.AttachedDocument doc, string destPath)
        {
            int index;
            if (doc.Index.HasValue) index = doc.Index.Value;
            else throw new ArgumentException("AttachedDocument nije indexiran!");
            using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                var xrs = new XmlReaderSettings();
                xrs.CloseInput = false;
                int i = 0; // AttachedDocument counter
                var reader = XmlReader.Create(fs, xrs);
                while (reader.Read()) {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == nameof(AttachedDocument)) {
                        if (i == index) {
                            while (reader.Read()) {
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "cbc:EmbeddedDocumentBinaryObject") {
                                    reader.MoveToContent();
                                    const int length = 4096;
                                    byte[] charBuffer = new byte[length];
                                    int read = 0;
                                    // FileMode.Create truncates an existing destination file.
                                    using (var file = new FileStream(destPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) {
                                        BinaryWriter bw = new BinaryWriter(file);
                                        while ((read = reader.ReadElementContentAsBase64(charBuffer, 0, charBuffer.Length)) > 0) {
                                            bw.Write(charBuffer, 0, read);
                                        }
                                    }
                                    return;
                                }
                            }
                            break;
                        }
                        ++i;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same merged document as Save and returns it as text written through a UTF-8
        /// StreamWriter.
        /// </summary>
        public override string ToString()
        {
            XmlDocument doc = GetXmlDocument();
            if (doc != null) {
                MemoryStream ms = new MemoryStream();
                using (TextWriter sww = new StreamWriter(ms, Encoding.UTF8)) {
                    doc.Save(sww);
                    // The memory stream is rewound so the reader starts from the written text and
                    // not from its end.
                    ms.Seek(0, SeekOrigin.Begin);
                    using (var read = new StreamReader(ms, Encoding.UTF8)) {
                        return read.ReadToEnd();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only the Reader mode constructor leaves stream open; in every other case this finds it
        /// null or already closed.
        /// </summary>
        public void Dispose()
        {
            if (stream != null) {
                this.stream.Close();
                this.stream.Dispose();
            }
        }

        #endregion Functions
        #region [IUBL21]
        [XmlIgnore]
        public IEnumerable<XMLObjects.Abstract.IAttachedDocument> Attachments
        {
            // Skips index 0, which holds the parent document, and yields all later entries in list
            // order.
            get {
                int i = 0;
                foreach (var item in AttachedDocuments) {
                    if (i > 0) { //Prvi parent 
                        yield return item;
                    }
                    ++i;
                }
            }
        }

        /// <summary>
        /// Copies the name, MIME code and content into a new embedded attachment at the end of the
        /// list. If the list was empty, the new entry becomes index 0, so Attachments will not
        /// yield it and PDFInvoice returns its content.
        /// </summary>
        public void AddAttachment(XMLObjects.Abstract.IAttachedDocument doc)
        {
            AttachedDocument ad = new AttachedDocument();
            ad.Attachment = new Attachment();
            ad.Attachment.EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject();
            ad.Attachment.EmbeddedDocumentBinaryObject.filename = doc.Naziv;
            ad.Attachment.EmbeddedDocumentBinaryObject.mimeCode = doc.MimeCode;
            ad.Attachment.EmbeddedDocumentBinaryObject.Value = doc.Sadrzaj;
            AttachedDocuments.Add(ad);
        }

        [XmlIgnore]
        [System.Obsolete("Must detect field")]
        public string BrojNaplatnogUredjaja
        { get; set; }

        /// <summary>
        /// Reads and writes the payment due date under Invoice.PaymentMeans.
        /// </summary>
        public DateTime? DatumDospjeca
        {
            get {
                if (Invoice?.PaymentMeans?.PaymentDueDate != null)
                    return Invoice.PaymentMeans.PaymentDueDate.DateTime;
                return null;
            }
            set {
                // Assigning null leaves any existing due date in place.
                if (value.HasValue) {
                    if (this.Invoice == null) Invoice = new Invoice();
                    if (this.Invoice.PaymentMeans == null) this.Invoice.PaymentMeans = new PaymentMeans();
                    this.Invoice.PaymentMeans.PaymentDueDate = new Date(value.Value);
                }
            }
        }

        [XmlIgnore]
        public List<string> EmailoviPrimatelja
        {
            // Splits the stored ElectronicMail string on semicolons and drops empty parts; for
            // example a;;b; gives [a, b].
            get {
                if (Invoice?.AccountingCustomerParty?.AccountingContact != null) {
                    var m = Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail;
                    if (m == null) m = string.Empty;
                    List<string> retVal = new List<string>();
                    foreach (var item in m.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                        retVal.Add(item);
                    }
                    // Returns null rather than an empty list when nothing is left after splitting.
                    return retVal.Count > 0 ? retVal : null;
                }
                return null;

            }
            // Replaces the whole stored string, creating Invoice, customer party and contact as
            // needed; a null value throws in the foreach.
            set {
                if (this.Invoice == null) this.Invoice = new Invoice();
                if (this.Invoice.AccountingCustomerParty == null) this.Invoice.AccountingCustomerParty = new SupplierParty();
                if (this.Invoice.AccountingCustomerParty.AccountingContact == null) this.Invoice.AccountingCustomerParty.AccountingContact = new Contact();
                this.Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail = "";
                foreach (string item in value) {
                    // Ends each address with a semicolon unless it already has one, so [a, b;] is
                    // stored as a;b;.
                    this.Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail += item + (!item.EndsWith(";") ? ";" : string.Empty);
                }
            }
        }

        [XmlIgnore]
        public string EmailPrimatelja
        {
            // Returns the first non-empty part of ElectronicMail, or null if the string is null or
            // empty.
            get {
                if (Invoice?.AccountingCustomerParty?.AccountingContact != null) {
                    var m = Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail;
                    // If the string holds only semicolons, the split yields no parts and indexing
                    // [0] throws.
                    return !string.IsNullOrEmpty(m) ? m.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[0] : null;
                }
                return null;
            }
            // Puts a new address in front of the existing ones and stores them back through
            // EmailoviPrimatelja.
            set { //first and only first
                if (this.Invoice == null) this.Invoice = new Invoice();
                if (this.Invoice.AccountingCustomerParty == null) this.Invoice.AccountingCustomerParty = new SupplierParty();
                if (this.Invoice.AccountingCustomerParty.AccountingContact == null) this.Invoice.AccountingCustomerParty.AccountingContact = new Contact();
                var m = Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail;
                if (m == null) m = string.Empty;
                List<string> retVal = new List<string>();
                foreach (var item in m.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                    retVal.Add(item);
                }
                // An address already present is not moved, so setting b on a;b; leaves a as the
                // value the getter returns; setting c gives c;a;b;.
                if (!retVal.Contains(value)) {
                    retVal.Insert(0, value);
                    this.EmailoviPrimatelja = retVal;
                }
            }
        }

        /// <summary>
        /// Returns ElectronicMail unsplit, with any semicolons and empty parts as stored.
        /// </summary>
        public string GetEmailsAsString()
        {
            if (Invoice?.AccountingCustomerParty?.AccountingContact != null) {
                return Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail;
            }
            return null;
        }

        [XmlIgnore]
        public string InterniBroj
        {
            get {
                if (Invoice != null)
                    return Invoice.ID;
                return null;
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                Invoice.ID = value;
            }
        }

        /// <summary>
        /// The getter returns default(DateTime) only when Invoice is null; it reads
        /// IssueDate.DateTime.Value without checking.
        /// </summary>
        [XmlIgnore]
        public DateTime IssueDate
        {
            get {
                if (Invoice != null) {
                    return Invoice.IssueDate.DateTime.Value;
                }
                return default(DateTime);
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                Invoice.IssueDate = new Date(value);
            }
        }

        [XmlIgnore]
        [System.Obsolete("Must detect field")]
        public string NacinPlacanja
        { get; set; }

        [Obsolete("Use ToString() overload instead")]
        public string OuterXml
        {
            get {
                return GetXmlDocument().OuterXml;
            }
        }

        /// <summary>
        /// Stored on the first AttachedDocument, the same entry that holds PDFInvoice.
        /// </summary>
        [XmlIgnore]
        public string ParentDocumentID
        {
            get {
                if (AttachedDocuments != null && AttachedDocuments.Count > 0 && AttachedDocuments[0] != null) {
                    return AttachedDocuments[0].ParentDocumentID;
                }
                return null;
            }
            set {
                if (AttachedDocuments == null) {
                    AttachedDocuments = new List<AttachedDocument>();
                }
                // Creates the first entry if the list is empty so the value always lands at index
                // 0.
                if (AttachedDocuments.Count < 1) {
                    AttachedDocuments.Insert(0, new AttachedDocument());
                }
                if (AttachedDocuments[0] == null) {
                    AttachedDocuments[0] = new AttachedDocument();
                }
                AttachedDocuments[0].ParentDocumentID = value;
            }
        }

        [XmlIgnore]
        public byte[] PDFInvoice
        {
            get {
                if (AttachedDocuments != null && AttachedDocuments.Count > 0 && AttachedDocuments[0] != null && AttachedDocuments[0].Attachment != null && AttachedDocuments[0].Attachment.EmbeddedDocumentBinaryObject != null) {
                    return AttachedDocuments[0].Attachment.EmbeddedDocumentBinaryObject.Value;
                }
                return null;
            }
            // Creates the first entry and its Attachment and EmbeddedDocumentBinaryObject as
            // needed, then stores the bytes on it.
            set {
                if (AttachedDocuments == null) {
                    AttachedDocuments = new List<AttachedDocument>();
                }
                if (AttachedDocuments.Count < 1) {
                    AttachedDocuments.Insert(0, new AttachedDocument());
                }
                if (AttachedDocuments[0].Attachment == null) {
                    AttachedDocuments[0].Attachment = new Attachment();
                }
                if (AttachedDocuments[0].Attachment.EmbeddedDocumentBinaryObject == null) {
                    AttachedDocuments[0].Attachment.EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject();
                }

                AttachedDocuments[0].Attachment.EmbeddedDocumentBinaryObject.Value = value;
            }
        }

        [XmlIgnore]
        [System.Obsolete("Detect this field")]
        public string RacunIzradio
        { get; set; }

        /// <summary>
        /// Predstavlja AccountingCustomerParty CompanyID (Kupac OIB)
        /// </summary>
        public string ReceiverOib
        {
            get {
                return Invoice?.AccountingCustomerParty?.Party?.PartyLegalEntity?.CompanyID;
            }
            // Writes the value to both the invoice's customer CompanyID and the root's
            // OutgoingInvoice.BuyerID; the getter reads only the invoice.
            set {
                if (Invoice == null) Invoice = new Invoice();
                if (Invoice.AccountingCustomerParty == null) Invoice.AccountingCustomerParty = new SupplierParty();
                if (Invoice.AccountingCustomerParty.Party == null) Invoice.AccountingCustomerParty.Party = new Party();
                if (Invoice.AccountingCustomerParty.Party.PartyLegalEntity == null) Invoice.AccountingCustomerParty.Party.PartyLegalEntity = new PartyLegalEntity();
                Invoice.AccountingCustomerParty.Party.PartyLegalEntity.CompanyID = value;
                // data.OutgoingInvoice is not created here, so it must already exist.
                data.OutgoingInvoice.BuyerID = value;
            }
        }

        [XmlIgnore]
        public string ReceiverPJ
        {
            // Returns an empty string, not null, when the identification is missing.
            get {
                if (Invoice?.AccountingCustomerParty?.Party?.PartyIdentification != null)
                    return Invoice.AccountingCustomerParty.Party.PartyIdentification.ID;
                return string.Empty;
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                if (Invoice.AccountingCustomerParty == null) Invoice.AccountingCustomerParty = new SupplierParty();
                if (Invoice.AccountingCustomerParty.Party == null) Invoice.AccountingCustomerParty.Party = new Party();
                if (Invoice.AccountingCustomerParty.Party.PartyIdentification == null) Invoice.AccountingCustomerParty.Party.PartyIdentification = new PartyIdentification();
                Invoice.AccountingCustomerParty.Party.PartyIdentification.ID = value;
            }
        }

        /// <summary>
        /// Predstavlja AccountingSupplierParty CompanyID (Dobavljač OIB)
        /// </summary>
        [XmlIgnore]
        public string SenderOib
        {
            get {
                return Invoice?.AccountingSupplierParty?.Party?.PartyLegalEntity?.CompanyID;
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                if (Invoice.AccountingSupplierParty == null) Invoice.AccountingSupplierParty = new SupplierParty();
                if (Invoice.AccountingSupplierParty.Party == null) Invoice.AccountingSupplierParty.Party = new Party();
                if (Invoice.AccountingSupplierParty.Party.PartyLegalEntity == null) Invoice.AccountingSupplierParty.Party.PartyLegalEntity = new PartyLegalEntity();
                Invoice.AccountingSupplierParty.Party.PartyLegalEntity.CompanyID = value;
                // Mirrors the supplier CompanyID into the root Header.SupplierID; Header is not
                // created here, so it must already exist.
                data.Header.SupplierID = value;
            }
        }

        [XmlIgnore]
        public string SenderPJ
        {
            get {
                if (Invoice?.AccountingSupplierParty?.Party?.PartyIdentification != null)
                    return Invoice.AccountingSupplierParty.Party.PartyIdentification.ID;
                return string.Empty;
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                if (Invoice.AccountingSupplierParty == null) Invoice.AccountingSupplierParty = new SupplierParty();
                if (Invoice.AccountingSupplierParty.Party == null) Invoice.AccountingSupplierParty.Party = new Party();
                if (Invoice.AccountingSupplierParty.Party.PartyIdentification == null) Invoice.AccountingSupplierParty.Party.PartyIdentification = new PartyIdentification();
                Invoice.AccountingSupplierParty.Party.PartyIdentification.ID = value;
            }
        }
        [XmlIgnore]
        public IEnumerable<XMLObjects.Abstract.IInvoiceLine> Stavke
        {
            // Yields nothing, rather than null, when Invoice or its line list is missing.
            get {
                if (Invoice != null && Invoice.InvoiceLines != null) {
                    foreach (InvoiceLine item in Invoice.InvoiceLines) {
                        yield return item;
                    }
                }
            }
            set { }
        }

        [XmlIgnore]
        public string TipRacuna
        {
            get {
                if (Invoice != null)
                    return Invoice.ProfileID;
                return null;
            }
            set {
                if (Invoice == null) Invoice = new Invoice();
                Invoice.ProfileID = value;
            }
        }

        [XmlIgnore]
        public string VrstaRacuna  //Settable
        {
            get {
                if (Invoice != null && Invoice.InvoiceTypeCode != null)
                    return Invoice.InvoiceTypeCode.Value;
                return null;
            }
            // Creates Invoice and its InvoiceTypeCode as needed before storing the value.
            set {
                if (Invoice == null) Invoice = new Invoice();
                if (Invoice.InvoiceTypeCode == null) Invoice.InvoiceTypeCode = new InvoiceTypeCode();
                Invoice.InvoiceTypeCode.Value = value;
            }
        }

        #endregion [IUBL21]

    }
}
