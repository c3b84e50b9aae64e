namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum ClubTrainingCategory
    {

        /// <remarks/>
        Category1,

        /// <remarks/>
        Category2,

        /// <remarks/>
        Category3,

        /// <remarks/>
        Category4,
    }
}
