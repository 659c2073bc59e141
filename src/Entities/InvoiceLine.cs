/*
 * Serializes one UBL invoice line and, through XmlIgnore properties, exposes its nested values as
 * flat numbers and strings. Getters walk the nested objects and return 0 or null when a link is
 * missing, so reading never throws. Kolicina and Mj share InvoicedQuantity and create it only when
 * it is absent, so setting one keeps the other. Iznos, Rabat, PDV, Naziv and Cijena replace their
 * whole object on each set. Nothing here derives Iznos from Kolicina and Cijena: with 2, 12.50 and
 * 25, each value is stored as given.
 */
using System.Xml.Serialization;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    public class InvoiceLine : IInvoiceLine
    {
        public InvoiceLine()
        {

        }

        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public string ID { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public Quantity InvoicedQuantity { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
        public Amount LineExtensionAmount { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public AllowanceCharge AllowanceCharge { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public TaxTotal TaxTotal { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public Item Item { get; set; }
        [XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
        public Price Price { get; set; }

        [XmlIgnore]
        public string RedniBroj
        {
            get { return ID; }
            set { ID = value; }
        }

        [XmlIgnore]
        public decimal Kolicina
        {
            get { return InvoicedQuantity != null ? InvoicedQuantity.Value : 0; }
            set { if (InvoicedQuantity == null) InvoicedQuantity = new Quantity(); InvoicedQuantity.Value = value; }
        }

        [XmlIgnore]
        public string Mj
        {
            get { return InvoicedQuantity?.unitCode; }
            set { if (InvoicedQuantity == null) InvoicedQuantity = new Quantity(); InvoicedQuantity.unitCode = value; }
        }

        [XmlIgnore]
        public decimal Iznos
        {
            get { return LineExtensionAmount != null ? LineExtensionAmount.Value : 0; }
            set { LineExtensionAmount = new Amount() { Value = value }; }
        }

        [XmlIgnore]
        public decimal Rabat
        {
            get { return AllowanceCharge != null ? AllowanceCharge.MultiplierFactorNumeric : 0; }
            set { AllowanceCharge = new AllowanceCharge() { MultiplierFactorNumeric = value }; }
        }

        [XmlIgnore]
        public decimal PDV
        {
            get { return TaxTotal?.TaxSubtotal?.TaxCategory != null ? TaxTotal.TaxSubtotal.TaxCategory.Percent : 0; }
            // Builds the full TaxTotal, TaxSubtotal and TaxCategory chain in one step and discards
            // any earlier TaxTotal; the getter reads 0 if any link is null.
            set { TaxTotal = new TaxTotal() { TaxSubtotal = new TaxSubtotal() { TaxCategory = new TaxCategory() { Percent = value } } }; }
        }

        [XmlIgnore]
        public string Naziv
        {
            get { return Item?.Name; }
            set { Item = new Item() { Name = value }; }
        }

        [XmlIgnore]
        public decimal Cijena
        {
            get { return CijenaPostoji ? Price.PriceAmount.Value : 0; }
            set { Price = new Price() { PriceAmount = new Amount() { Value = value } }; }
        }

        /// <summary>
        /// True once Price and PriceAmount exist. It separates a stored price of 0, set through
        /// Cijena = 0, from having no price at all, since Cijena returns 0 in both cases.
        /// </summary>
        [XmlIgnore]
        public bool CijenaPostoji
        {
            get { return Price?.PriceAmount != null; }
        }
    }
}
