namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Error body carrying only a message, for a conflict response.
    /// </summary>
    public class ConflictResponseType
    {
        /// <summary>
        /// Initializes a new instance of the ConflictResponseType class.
        /// </summary>
        public ConflictResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConflictResponseType class.
        /// </summary>
        public ConflictResponseType
            (
            string message
            )
        {
            Message = message;
        }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Converts this object to a JSON string.
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Returns only the message, so a null Message yields null.
            return Message;
        }
    }
}
