using System;
using System.Xml;
using System.Xml.Serialization;

namespace XMLObjects.UBLReduced
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum OutgoingInvoiceInvoiceEnvelopeInvoicePaymentMeansPaymentChannelCode
    {

        /// <remarks/>
        IBAN,
    }
}
