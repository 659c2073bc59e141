/*
 * Contract for one invoice line, mixing decimal amounts with string fields; only CijenaPostoji is
 * get-only, so implementers must derive it.
 */
namespace XMLObjects.Abstract
{
    public interface IInvoiceLine
    {
        decimal Cijena { get; set; }
		decimal Iznos { get; set; }
        string Mj { get; set; }
		decimal Kolicina { get; set; }
        string Naziv { get; set; }
        decimal PDV { get; set; }
        decimal Rabat { get; set; }
        string RedniBroj { get; set; }
        bool CijenaPostoji { get; }
    }
}
