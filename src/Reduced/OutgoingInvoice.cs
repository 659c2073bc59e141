using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace XMLObjects.UBLReduced
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class OutgoingInvoice {
    
    private OutgoingInvoiceInvoiceEnvelope invoiceEnvelopeField;
    
    private System.Collections.Generic.List<OutgoingInvoiceAttachedDocument> attachedDocumentEnvelopeField;
    
    public OutgoingInvoice() {
        this.attachedDocumentEnvelopeField = new System.Collections.Generic.List<OutgoingInvoiceAttachedDocument>();
        this.invoiceEnvelopeField = new OutgoingInvoiceInvoiceEnvelope();
    }
    
    public OutgoingInvoiceInvoiceEnvelope InvoiceEnvelope {
        get {
            return this.invoiceEnvelopeField;
        }
        set {
            this.invoiceEnvelopeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("AttachedDocument", IsNullable=false)]
    public System.Collections.Generic.List<OutgoingInvoiceAttachedDocument> AttachedDocumentEnvelope {
        get {
            return this.attachedDocumentEnvelopeField;
        }
        set {
            this.attachedDocumentEnvelopeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class OutgoingInvoiceInvoiceEnvelope {
    
    private OutgoingInvoiceInvoiceEnvelopeInvoice invoiceField;
    
    public OutgoingInvoiceInvoiceEnvelope() {
        this.invoiceField = new OutgoingInvoiceInvoiceEnvelopeInvoice();
    }
    
    public OutgoingInvoiceInvoiceEnvelopeInvoice Invoice {
        get {
            return this.invoiceField;
        }
        set {
            this.invoiceField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class OutgoingInvoiceInvoiceEnvelopeInvoice {
    
    private System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceUBLExtension> uBLExtensionsField;
    
    private string profileIDField;
    
    private string idField;
    
    private System.DateTime issueDateField;
    
    private System.DateTime issueTimeField;
    
    private OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceTypeCode invoiceTypeCodeField;
    
    private string documentCurrencyCodeField;
    
    private PartyType accountingSupplierPartyField;
    
    private PartyType accountingCustomerPartyField;
    
    private OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeans paymentMeansField;
    
    private OutgoingInvoiceInvoiceEnvelopeInvoicePaymentTerms paymentTermsField;
    
    private System.Collections.Generic.List<TaxTotalType> taxTotalField;
    
    private OutgoingInvoiceInvoiceEnvelopeInvoiceLegalMonetaryTotal legalMonetaryTotalField;
    
    private System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine> invoiceLineField;
    
    public OutgoingInvoiceInvoiceEnvelopeInvoice() {
        this.invoiceLineField = new System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine>();
        this.legalMonetaryTotalField = new OutgoingInvoiceInvoiceEnvelopeInvoiceLegalMonetaryTotal();
        this.taxTotalField = new System.Collections.Generic.List<TaxTotalType>();
        this.paymentTermsField = new OutgoingInvoiceInvoiceEnvelopeInvoicePaymentTerms();
        this.paymentMeansField = new OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeans();
        this.accountingCustomerPartyField = new PartyType();
        this.accountingSupplierPartyField = new PartyType();
        this.uBLExtensionsField = new System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceUBLExtension>();
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("UBLExtension", IsNullable=false)]
    public System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceUBLExtension> UBLExtensions {
        get {
            return this.uBLExtensionsField;
        }
        set {
            this.uBLExtensionsField = value;
        }
    }
    
    public string ProfileID {
        get {
            return this.profileIDField;
        }
        set {
            this.profileIDField = value;
        }
    }
    
    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime IssueDate {
        get {
            return this.issueDateField;
        }
        set {
            this.issueDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
    public System.DateTime IssueTime {
        get {
            return this.issueTimeField;
        }
        set {
            this.issueTimeField = value;
        }
    }
    
    public OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceTypeCode InvoiceTypeCode {
        get {
            return this.invoiceTypeCodeField;
        }
        set {
            this.invoiceTypeCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string DocumentCurrencyCode {
        get {
            return this.documentCurrencyCodeField;
        }
        set {
            this.documentCurrencyCodeField = value;
        }
    }
    
    public PartyType AccountingSupplierParty {
        get {
            return this.accountingSupplierPartyField;
        }
        set {
            this.accountingSupplierPartyField = value;
        }
    }
    
    public PartyType AccountingCustomerParty {
        get {
            return this.accountingCustomerPartyField;
        }
        set {
            this.accountingCustomerPartyField = value;
        }
    }
    
    public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeans PaymentMeans {
        get {
            return this.paymentMeansField;
        }
        set {
            this.paymentMeansField = value;
        }
    }
    
    public OutgoingInvoiceInvoiceEnvelopeInvoicePaymentTerms PaymentTerms {
        get {
            return this.paymentTermsField;
        }
        set {
            this.paymentTermsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TaxTotal")]
    public System.Collections.Generic.List<TaxTotalType> TaxTotal {
        get {
            return this.taxTotalField;
        }
        set {
            this.taxTotalField = value;
        }
    }
    
    public OutgoingInvoiceInvoiceEnvelopeInvoiceLegalMonetaryTotal LegalMonetaryTotal {
        get {
            return this.legalMonetaryTotalField;
        }
        set {
            this.legalMonetaryTotalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("InvoiceLine")]
    public System.Collections.Generic.List<OutgoingInvoiceInvoiceEnvelopeInvoiceInvoiceLine> InvoiceLine {
        get {
            return this.invoiceLineField;
        }
        set {
            this.invoiceLineField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class OutgoingInvoiceInvoiceEnvelopeInvoiceUBLExtension {
    
    private string idField;
    
    private string nameField;
    
    private string extensionAgencyIDField;
    
    private string extensionAgencyNameField;
    
    private string extensionAgencyURIField;
    
    private string extensionURIField;
    
    private string extensionReasonCodeField;
    
    private string extensionReasonField;
    
    private System.Xml.XmlElement extensionContentField;
    
    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string ExtensionAgencyID {
        get {
            return this.extensionAgencyIDField;
        }
        set {
            this.extensionAgencyIDField = value;
        }
    }
    
    public string ExtensionAgencyName {
        get {
            return this.extensionAgencyNameField;
        }
        set {
            this.extensionAgencyNameField = value;
        }
    }
    
    public string ExtensionAgencyURI {
        get {
            return this.extensionAgencyURIField;
        }
        set {
            this.extensionAgencyURIField = value;
        }
    }
    
    public string ExtensionURI {
        get {
            return this.extensionURIField;
        }
        set {
            this.extensionURIField = value;
        }
    }
    
    public string ExtensionReasonCode {
        get {
            return this.extensionReasonCodeField;
        }
        set {
            this.extensionReasonCodeField = value;
        }
    }
    
    public string ExtensionReason {
        get {
            return this.extensionReasonField;
        }
        set {
            this.extensionReasonField = value;
        }
    }
    
    public System.Xml.XmlElement ExtensionContent {
        get {
            return this.extensionContentField;
        }
        set {
            this.extensionContentField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class TaxTotalLineType {
    
    private AmountType taxAmountField;
    
    private System.Collections.Generic.List<TaxSubtotalType> taxSubtotalField;
    
    public TaxTotalLineType() {
        this.taxSubtotalField = new System.Collections.Generic.List<TaxSubtotalType>();
        this.taxAmountField = new AmountType();
    }
    
    public AmountType TaxAmount {
        get {
            return this.taxAmountField;
        }
        set {
            this.taxAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TaxSubtotal")]
    public System.Collections.Generic.List<TaxSubtotalType> TaxSubtotal {
        get {
            return this.taxSubtotalField;
        }
        set {
            this.taxSubtotalField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AmountType {
    
    private string currencyIDField;
    
    private decimal valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
    public string currencyID {
        get {
            return this.currencyIDField;
        }
        set {
            this.currencyIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public decimal Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class TaxSubtotalType {
    
    private AmountType taxableAmountField;
    
    private AmountType taxAmountField;
    
    private string calculationSequenceNumericField;
    
    private TaxSubtotalTypeTaxCategory taxCategoryField;
    
    public TaxSubtotalType() {
        this.taxCategoryField = new TaxSubtotalTypeTaxCategory();
        this.taxAmountField = new AmountType();
        this.taxableAmountField = new AmountType();
    }
    
    public AmountType TaxableAmount {
        get {
            return this.taxableAmountField;
        }
        set {
            this.taxableAmountField = value;
        }
    }
    
    public AmountType TaxAmount {
        get {
            return this.taxAmountField;
        }
        set {
            this.taxAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string CalculationSequenceNumeric {
        get {
            return this.calculationSequenceNumericField;
        }
        set {
            this.calculationSequenceNumericField = value;
        }
    }
    
    public TaxSubtotalTypeTaxCategory TaxCategory {
        get {
            return this.taxCategoryField;
        }
        set {
            this.taxCategoryField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class TaxSubtotalTypeTaxCategory {
    
    private string idField;
    
    private string nameField;
    
    private decimal percentField;
    
    private TaxSubtotalTypeTaxCategoryTaxScheme taxSchemeField;
    
    public TaxSubtotalTypeTaxCategory() {
        this.taxSchemeField = new TaxSubtotalTypeTaxCategoryTaxScheme();
    }
    
    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public decimal Percent {
        get {
            return this.percentField;
        }
        set {
            this.percentField = value;
        }
    }
    
    public TaxSubtotalTypeTaxCategoryTaxScheme TaxScheme {
        get {
            return this.taxSchemeField;
        }
        set {
            this.taxSchemeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class TaxSubtotalTypeTaxCategoryTaxScheme {
    
    private string nameField;
    
    private TaxSubtotalTypeTaxCategoryTaxSchemeTaxTypeCode taxTypeCodeField;
    
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public TaxSubtotalTypeTaxCategoryTaxSchemeTaxTypeCode TaxTypeCode {
        get {
            return this.taxTypeCodeField;
        }
        set {
            this.taxTypeCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class QuantityType {
    
    private string unitCodeField;
    
    private decimal valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string unitCode {
        get {
            return this.unitCodeField;
        }
        set {
            this.unitCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public decimal Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
}
