namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Header values returned when a message is received by request; each property maps to a fixed
    /// header name through its JsonProperty attribute, so renaming a C# property leaves the
    /// serialized name unchanged.
    /// </summary>
    public class MessageReceiveByRequestHeaders
    {
        /// <summary>
        /// Initializes a new instance of the MessageReceiveByRequestHeaders class.
        /// </summary>
        public MessageReceiveByRequestHeaders()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MessageReceiveByRequestHeaders class.
        /// </summary>
        public MessageReceiveByRequestHeaders(string brokerProperties = default(string), string xAction = default(string), string xProperties = default(string))
        {
            // Every argument defaults to null, so omitted headers stay null.
            BrokerProperties = brokerProperties;
            XAction = xAction;
            XProperties = xProperties;
        }

        [JsonProperty(PropertyName = "BrokerProperties")]
        public string BrokerProperties { get; set; }

        /// <summary>
        /// Serialized under the hyphenated header name "X-Action", which no C# identifier can
        /// spell.
        /// </summary>
        [JsonProperty(PropertyName = "X-Action")]
        public string XAction { get; set; }

        [JsonProperty(PropertyName = "X-Properties")]
        public string XProperties { get; set; }
    }
}
