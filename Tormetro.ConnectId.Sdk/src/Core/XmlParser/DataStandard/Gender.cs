namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum Gender
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("male")]
        Male,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("female")]
        Female,
    }
}
