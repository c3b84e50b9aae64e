namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines headers for PeekLockByRequest operation.
    /// </summary>
    public partial class MessagePeekLockByRequestHeaders
    {
            /// <summary>
            /// Initializes a new instance of the MessagePeekLockByRequestHeaders class.
            /// </summary>
        public MessagePeekLockByRequestHeaders()
        {
          // The JSON names below match the HTTP header names exactly, so header values map
          // straight onto these properties.
          CustomInit();
        }

            /// <summary>
            /// Initializes a new instance of the MessagePeekLockByRequestHeaders class.
            /// </summary>
        public MessagePeekLockByRequestHeaders(string brokerProperties = default(string), string xAction = default(string), string xProperties = default(string))
        {
            // Every header is optional and defaults to null when the response omits it.
            BrokerProperties = brokerProperties;
            XAction = xAction;
            XProperties = xProperties;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// This is kept as a raw string. Any structure inside it is left to the caller to parse.
        /// </summary>
        [JsonProperty(PropertyName = "BrokerProperties")]
        public string BrokerProperties { get; set; }

        /// <summary>
        /// Echoes the X-Action value that can be supplied on send.
        /// </summary>
        [JsonProperty(PropertyName = "X-Action")]
        public string XAction { get; set; }

        /// <summary>
        /// Echoes the X-Properties value that can be supplied on send, as an unparsed string.
        /// </summary>
        [JsonProperty(PropertyName = "X-Properties")]
        public string XProperties { get; set; }

    }
}
