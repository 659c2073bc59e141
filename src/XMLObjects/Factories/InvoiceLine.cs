#region

using XMLObjects.Abstract;

#endregion

namespace XMLObjects.Factories
{
    public class InvoiceLine : IInvoiceLine
    {
        public decimal Cijena { get; set; } //cijena stavke
        public decimal Iznos { get; set; } //ukupan iznos stavke
        public string Mj { get; set; } //mjerna jedinica stavke
        public decimal Kolicina { get; set; } //količina stavke
        public string Naziv { get; set; } //Naziv stavke
        public decimal PDV { get; set; } //Iznos PDV kod stavke
        public decimal Rabat { get; set; } //rabat kod stavke
        public string RedniBroj { get; set; } //redni broj stavke
        /// <summary>
        /// Cijena is a plain decimal that defaults to 0, so on its own a zero price cannot be told
        /// apart from one that was never set.
        /// </summary>
        public bool CijenaPostoji { get; set; }
    }
}
