namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the timeout received from the Api
    /// </summary>
    public class TimeoutableMessageRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutableMessageRequest"/> class.
        /// </summary>
        public TimeoutableMessageRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutableMessageRequest"/> class.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        public TimeoutableMessageRequest(int? timeout = null)
        {
            // Null leaves the timeout unset, so it serializes as a JSON null unless the serializer
            // settings omit nulls.
            Timeout = timeout;
        }

        /// <summary>
        /// Gets or sets the timeout until lock wil expire.
        /// </summary>
        [JsonProperty(PropertyName = "timeout")]
        public int? Timeout { get; set; }
    }
}
