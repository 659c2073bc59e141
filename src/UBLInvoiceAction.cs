/*
 * Marks whether an invoice is being read or written; values start at 1.
 */
namespace XMLObjects
{
    public enum UBLInvoiceAction
    {
        Reader = 1,
        Writer = 2
    }
}
