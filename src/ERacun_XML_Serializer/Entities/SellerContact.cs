/*
 * Seller-side contact type that adds nothing to the members inherited from Contact.
 */
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    public class SellerContact : Contact
    {

        #region Konstruktor

        public SellerContact ()
        {
        }

        #endregion

    }//class end

}//namespace end
