/*
 * Contract for an entry holding an email address, an OIB and a PJ.
 */
namespace XMLObjects
{
    public interface IAdresarEntry
    {
        string Email { get; set; }
        string OIB { get; set; }
        string PJ { get; set; }
    }
}
