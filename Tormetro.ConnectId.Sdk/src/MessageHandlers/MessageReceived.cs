namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    /// <summary>
    /// Represents a generic message received.
    /// </summary>
    public abstract class MessageReceived
    {
        /// <summary>
        /// The XML body is kept as given, including null when the message had no content.
        /// </summary>
        protected MessageReceived(string xmlData)
        {
            XmlData = xmlData;
        }

        /// <summary>
        /// Xml document send as the body of the message received.
        /// </summary>
        public string XmlData { get; set; }
    }
}
