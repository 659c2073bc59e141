/*
 * Describes an attachment as a byte array, two strings and a MIME code.
 */
namespace XMLObjects.Abstract
{
    public interface IAttachedDocument
    {
        byte[] Sadrzaj { get; set; }
        string Naziv { get; set; }
        string MimeCode { get; set; }
    }
}
