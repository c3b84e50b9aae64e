namespace Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum PaymentType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FixedTransferFee")]
        FixedTransferFee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ReleaseBuyOutFee")]
        ReleaseBuyOutFee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ConditionalTransferFee")]
        ConditionalTransferFee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SellOnFee")]
        SellOnFee,
    }
}
