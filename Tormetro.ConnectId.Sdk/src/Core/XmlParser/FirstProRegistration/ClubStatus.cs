namespace Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum ClubStatus
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Active")]
        Active,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inactive")]
        Inactive,
    }
}
