/*
 * Implements IAttachedDocument with settable properties: the byte array Sadrzaj plus the Naziv and
 * MimeCode strings.
 */
#region

using XMLObjects.Abstract;

#endregion

namespace XMLObjects.Factories
{
    public class AttachedDocument : IAttachedDocument
    {
        public byte[] Sadrzaj { get; set; }
        public string Naziv { get; set; }
        public string MimeCode { get; set; }
    }
}
