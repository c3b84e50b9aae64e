namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum Discipline
    {

        /// <remarks/>
        Football,

        /// <remarks/>
        Futsal,

        /// <remarks/>
        BeachSoccer,
    }
}
