namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum TransferNature
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Loan")]
        Loan,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Permanent")]
        Permanent,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LoanToPermanent")]
        LoanToPermanent,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LoanExtension")]
        LoanExtension,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ReturnFromLoan")]
        ReturnFromLoan,
    }
}
