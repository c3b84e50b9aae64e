namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines a locked message by its identifier and lock token
    /// </summary>
    public class LockedMessageRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockedMessageRequest"/> class.
        /// </summary>
        public LockedMessageRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockedMessageRequest" /> class.
        /// </summary>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="lockToken">The lock token.</param>
        public LockedMessageRequest(string messageId, string lockToken)
        {
            // Both values are stored as given, with no check for null or empty.
            MessageId = messageId;
            LockToken = lockToken;
        }

        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }

        /// <summary>
        /// Gets or sets the lockToken.
        /// </summary>
         [JsonProperty(PropertyName = "lockToken")]
        public string LockToken { get; set; }
    }
}
