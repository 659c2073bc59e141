#region

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XMLObjects.Entities;

#endregion

namespace XMLObjects.UBLReduced
{
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class TaxTotalType
    {
        private AmountType taxAmountField;

        private System.Collections.Generic.List<TaxSubtotalType> taxSubtotalField;


        public TaxTotalType()
        {
            this.taxSubtotalField = new System.Collections.Generic.List<TaxSubtotalType>();
            this.taxAmountField = new AmountType();
        }

        public AmountType TaxAmount
        {
            get => this.taxAmountField;
            set => this.taxAmountField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxSubtotal")]
        public System.Collections.Generic.List<TaxSubtotalType> TaxSubtotal
        {
            get => this.taxSubtotalField;
            set => this.taxSubtotalField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class PartyType
    {
        private PartyTypeParty partyField;

        private string electronicMailField;

        public PartyType()
        {
            this.partyField = new PartyTypeParty();
        }

        public PartyTypeParty Party
        {
            get => this.partyField;
            set => this.partyField = value;
        }

        [XmlElement(DataType = "token")]
        public string ElectronicMail
        {
            get => this.electronicMailField;
            set => this.electronicMailField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class PartyTypeParty
    {
        private string partyNameField;

        private PartyTypePartyPostalAddress postalAddressField;

        private string companyIDField;

        private string partyIdentificationIDField;

        public PartyTypeParty()
        {
            this.postalAddressField = new PartyTypePartyPostalAddress();
        }

        public string PartyName
        {
            get => this.partyNameField;
            set => this.partyNameField = value;
        }

        public PartyTypePartyPostalAddress PostalAddress
        {
            get => this.postalAddressField;
            set => this.postalAddressField = value;
        }

        public string CompanyID
        {
            get => this.companyIDField;
            set => this.companyIDField = value;
        }

        public string PartyIdentificationID
        {
            get => this.partyIdentificationIDField;
            set => this.partyIdentificationIDField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class PartyTypePartyPostalAddress
    {
        private string streetNameField;

        private string buildingNumberField;

        private string cityNameField;

        private string postalZoneField;

        private PartyTypePartyPostalAddressCountry countryField;

        public PartyTypePartyPostalAddress()
        {
            this.countryField = new PartyTypePartyPostalAddressCountry();
        }

        public string StreetName
        {
            get => this.streetNameField;
            set => this.streetNameField = value;
        }

        public string BuildingNumber
        {
            get => this.buildingNumberField;
            set => this.buildingNumberField = value;
        }

        public string CityName
        {
            get => this.cityNameField;
            set => this.cityNameField = value;
        }

        public string PostalZone
        {
            get => this.postalZoneField;
            set => this.postalZoneField = value;
        }

        public PartyTypePartyPostalAddressCountry Country
        {
            get => this.countryField;
            set => this.countryField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class PartyTypePartyPostalAddressCountry
    {
        private string identificationCodeField;

  

        [XmlElement(DataType = "token")]
        public string IdentificationCode
        {
            get => this.identificationCodeField;
            set => this.identificationCodeField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeans
    {
        private System.DateTime paymentDueDateField;

        private OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPaymentChannelCode paymentChannelCodeField;

        private string instructionIDField;

        private string instructionNoteField;

        private string paymentIDField;

        private OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayerFinancialAccount payerFinancialAccountField;
        private OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayeeFinancialAccount payeeFinancialAccountField;

        public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeans()
        {
            this.payeeFinancialAccountField = new OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayeeFinancialAccount();
            this.payerFinancialAccountField = new OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayerFinancialAccount();
        }

        [XmlElement(DataType = "date")]
        public System.DateTime PaymentDueDate
        {
            get => this.paymentDueDateField;
            set => this.paymentDueDateField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPaymentChannelCode PaymentChannelCode
        {
            get => this.paymentChannelCodeField;
            set => this.paymentChannelCodeField = value;
        }

        public string InstructionID
        {
            get => this.instructionIDField;
            set => this.instructionIDField = value;
        }

        public string InstructionNote
        {
            get => this.instructionNoteField;
            set => this.instructionNoteField = value;
        }

        [XmlElement(DataType = "token")]
        public string PaymentID
        {
            get => this.paymentIDField;
            set => this.paymentIDField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayerFinancialAccount PayerFinancialAccount
        {
            get => this.payerFinancialAccountField;
            set => this.payerFinancialAccountField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayeeFinancialAccount PayeeFinancialAccount
        {
            get => this.payeeFinancialAccountField;
            set => this.payeeFinancialAccountField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayerFinancialAccount
    {
        private string idField;

        private string currencyCodeField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        [XmlElement(DataType = "token")]
        public string CurrencyCode
        {
            get => this.currencyCodeField;
            set => this.currencyCodeField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPayeeFinancialAccount
    {
        private string idField;

        private string currencyCodeField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        [XmlElement(DataType = "token")]
        public string CurrencyCode
        {
            get => this.currencyCodeField;
            set => this.currencyCodeField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoicePaymentTerms
    {
        private string noteField;

       
        private AmountType amountField;

        public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentTerms()
        {
            this.amountField = new AmountType();
        }

        public string Note
        {
            get => this.noteField;
            set => this.noteField = value;
        }

        public AmountType Amount
        {
            get => this.amountField;
            set => this.amountField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceLegalMonetaryTotal
    {
        private AmountType lineExtensionAmountField;

        private AmountType taxExclusiveAmountField;

        private AmountType taxInclusiveAmountField;

        private AmountType allowanceTotalAmountField;

        private AmountType chargeTotalAmmountField;

        private AmountType payableAmountField;

        private AmountType prepaidAmountField;

        public OutgoingInvoiceInvoiceEnvelopeInvoiceLegalMonetaryTotal()
        {
            this.prepaidAmountField = new AmountType();
            this.payableAmountField = new AmountType();
            this.chargeTotalAmmountField = new AmountType();
            this.allowanceTotalAmountField = new AmountType();
            this.taxInclusiveAmountField = new AmountType();
            this.taxExclusiveAmountField = new AmountType();
            this.lineExtensionAmountField = new AmountType();
        }

        public AmountType LineExtensionAmount
        {
            get => this.lineExtensionAmountField;
            set => this.lineExtensionAmountField = value;
        }

        public AmountType TaxExclusiveAmount
        {
            get => this.taxExclusiveAmountField;
            set => this.taxExclusiveAmountField = value;
        }

        public AmountType TaxInclusiveAmount
        {
            get => this.taxInclusiveAmountField;
            set => this.taxInclusiveAmountField = value;
        }

        public AmountType AllowanceTotalAmount
        {
            get => this.allowanceTotalAmountField;
            set => this.allowanceTotalAmountField = value;
        }

        public AmountType ChargeTotalAmmount
        {
            get => this.chargeTotalAmmountField;
            set => this.chargeTotalAmmountField = value;
        }

        public AmountType PayableAmount
        {
            get => this.payableAmountField;
            set => this.payableAmountField = value;
        }

        public AmountType PrepaidAmount
        {
            get => this.prepaidAmountField;
            set => this.prepaidAmountField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine
    {
        private string idField;

        private QuantityType invoicedQuantityField;

        private AmountType lineExtensionAmountField;
        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineAllowanceCharge allowanceChargeField;

        private System.Collections.Generic.List<TaxTotalLineType> taxTotalField;

        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItem itemField;

        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLinePrice priceField;

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine()
        {
            this.priceField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLinePrice();
            this.itemField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItem();
            this.taxTotalField = new System.Collections.Generic.List<TaxTotalLineType>();
            this.allowanceChargeField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineAllowanceCharge();
            this.lineExtensionAmountField = new AmountType();
            this.invoicedQuantityField = new QuantityType();
        }

        [XmlElement(DataType = "integer")]
        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        public QuantityType InvoicedQuantity
        {
            get => this.invoicedQuantityField;
            set => this.invoicedQuantityField = value;
        }

        public AmountType LineExtensionAmount
        {
            get => this.lineExtensionAmountField;
            set => this.lineExtensionAmountField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineAllowanceCharge AllowanceCharge
        {
            get => this.allowanceChargeField;
            set => this.allowanceChargeField = value;
        }

        [XmlElement("TaxTotal")]
        public System.Collections.Generic.List<TaxTotalLineType> TaxTotal
        {
            get => this.taxTotalField;
            set => this.taxTotalField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItem Item
        {
            get => this.itemField;
            set => this.itemField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLinePrice Price
        {
            get => this.priceField;
            set => this.priceField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineAllowanceCharge
    {
        private bool chargeIndicatorField;

        private string sequenceNumericField;

        private decimal percentageField;

        private AmountType amountField;

        private AmountType baseAmountField;

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineAllowanceCharge()
        {
            this.baseAmountField = new AmountType();
            this.amountField = new AmountType();
        }

        public bool ChargeIndicator
        {
            get => this.chargeIndicatorField;
            set => this.chargeIndicatorField = value;
        }

        [XmlElement(DataType = "integer")]
        public string SequenceNumeric
        {
            get => this.sequenceNumericField;
            set => this.sequenceNumericField = value;
        }

        public decimal Percentage
        {
            get => this.percentageField;
            set => this.percentageField = value;
        }

        public AmountType Amount
        {
            get => this.amountField;
            set => this.amountField = value;
        }

        public AmountType BaseAmount
        {
            get => this.baseAmountField;
            set => this.baseAmountField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItem
    {
        private string descriptionField;

        private string nameField;

        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemSellersItemIdentification sellersItemIdentificationField;

        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemManufacturersItemIdentification manufacturersItemIdentificationField;

        private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemAdditionalItemProperty additionalItemPropertyField;

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItem()
        {
            this.additionalItemPropertyField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemAdditionalItemProperty();
            this.manufacturersItemIdentificationField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemManufacturersItemIdentification();
            this.sellersItemIdentificationField = new OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemSellersItemIdentification();
        }

        public string Description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemSellersItemIdentification SellersItemIdentification
        {
            get => this.sellersItemIdentificationField;
            set => this.sellersItemIdentificationField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemManufacturersItemIdentification ManufacturersItemIdentification
        {
            get => this.manufacturersItemIdentificationField;
            set => this.manufacturersItemIdentificationField = value;
        }

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemAdditionalItemProperty AdditionalItemProperty
        {
            get => this.additionalItemPropertyField;
            set => this.additionalItemPropertyField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemSellersItemIdentification
    {
        private string idField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemManufacturersItemIdentification
    {
        private string idField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLineItemAdditionalItemProperty
    {
        private string nameField;

        private string valueField;

        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        public string Value
        {
            get => this.valueField;
            set => this.valueField = value;
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLinePrice
    {
        private AmountType priceAmountField;

        private QuantityType baseQuantityField;

        public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLinePrice()
        {
            this.baseQuantityField = new QuantityType();
            this.priceAmountField = new AmountType();
        }

        public AmountType PriceAmount
        {
            get => this.priceAmountField;
            set => this.priceAmountField = value;
        }

        public QuantityType BaseQuantity
        {
            get => this.baseQuantityField;
            set => this.baseQuantityField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceAttachedDocument
    {
        private string idField;

        private System.DateTime issueDateField;

        private string documentTypeField;

        private string parentDocumentIDField;

        private OutgoingInvoiceAttachedDocumentAttachment attachmentField;

        public OutgoingInvoiceAttachedDocument()
        {
            this.attachmentField = new OutgoingInvoiceAttachedDocumentAttachment();
        }

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        [XmlElement(DataType = "date")]
        public System.DateTime IssueDate
        {
            get => this.issueDateField;
            set => this.issueDateField = value;
        }

        public string DocumentType
        {
            get => this.documentTypeField;
            set => this.documentTypeField = value;
        }

        public string ParentDocumentID
        {
            get => this.parentDocumentIDField;
            set => this.parentDocumentIDField = value;
        }

        public OutgoingInvoiceAttachedDocumentAttachment Attachment
        {
            get => this.attachmentField;
            set => this.attachmentField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceAttachedDocumentAttachment
    {
        private OutgoingInvoiceAttachedDocumentAttachmentEmbeddedDocumentBinaryObject embeddedDocumentBinaryObjectField;

        public OutgoingInvoiceAttachedDocumentAttachment()
        {
            this.embeddedDocumentBinaryObjectField = new OutgoingInvoiceAttachedDocumentAttachmentEmbeddedDocumentBinaryObject();
        }

        public OutgoingInvoiceAttachedDocumentAttachmentEmbeddedDocumentBinaryObject EmbeddedDocumentBinaryObject
        {
            get => this.embeddedDocumentBinaryObjectField;
            set => this.embeddedDocumentBinaryObjectField = value;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class OutgoingInvoiceAttachedDocumentAttachmentEmbeddedDocumentBinaryObject
    {
        private string mimeCodeField;

        private string filenameField;

        private byte[] valueField;

        [XmlAttributeAttribute()]
        public string mimeCode
        {
            get => this.mimeCodeField;
            set => this.mimeCodeField = value;
        }

        [XmlAttributeAttribute()]
        public string filename
        {
            get => this.filenameField;
            set => this.filenameField = value;
        }

        [XmlTextAttribute(DataType = "base64Binary")]
        public byte[] Value
        {
            get => this.valueField;
            set => this.valueField = value;
        }
    }
}
