/*
 * Header block with a supplier ID and an optional invoice type, written by XmlSerializer inside
 * OutgoingInvoicesData.
 */
using System;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    [Serializable()]
    public class Header
    {
        #region Konstruktor
        public Header()
        {
        }
        #endregion

        public string SupplierID { get; set; }
        public int? InvoiceType { get; set; }

        /// <summary>
        /// XmlSerializer finds this by naming convention, so a null InvoiceType leaves out its
        /// element.
        /// </summary>
        public bool ShouldSerializeInvoiceType()
        {
            return InvoiceType.HasValue;
        }//method end

    }//class end

}//namespace end
