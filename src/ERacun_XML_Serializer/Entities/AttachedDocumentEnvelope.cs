/*
 * Holds no data; OutgoingInvoice's constructor creates one so its envelope property starts
 * non-null.
 */
namespace XMLObjects.Entities
{
    public class AttachedDocumentEnvelope
    {

        #region Konstruktor

        public AttachedDocumentEnvelope ()
        {
        }

        #endregion

    }//class end

}//namespace end
