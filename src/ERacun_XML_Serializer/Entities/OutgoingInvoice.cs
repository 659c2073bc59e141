/*
 * Identifiers for one outgoing invoice plus its two envelope objects, which the constructor
 * creates up front.
 */
namespace XMLObjects.Entities
{
    public class OutgoingInvoice
    {

        #region Konstruktor
        public OutgoingInvoice()
        {
            // Building both envelopes here means a new instance can be filled in or serialized
            // without null checks on them.
            InvoiceEnvelope = new InvoiceEnvelope();
            AttachedDocumentEnvelope = new AttachedDocumentEnvelope();
        }
        #endregion

        #region Properties

        public string SupplierInvoiceID { get; set; }
        public string BuyerID { get; set; }
        public string ElectronicID { get; set; }

        public InvoiceEnvelope InvoiceEnvelope { get; set; }
        public AttachedDocumentEnvelope AttachedDocumentEnvelope { get; set; }

        #endregion

    }//class end

}//namespace end
