namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    /// <summary>
    /// Turns objects of one type into XML and back.
    /// </summary>
    public interface ITypedXmlSerializer<T>
    {
        string Serialize(T objectToSerialize);

        T Deserialize(string xml);
    }
}
