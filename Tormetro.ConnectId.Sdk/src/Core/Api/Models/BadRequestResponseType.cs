namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Error body for a rejected request: a message plus key/value details.
    /// </summary>
    public class BadRequestResponseType
    {
        /// <summary>
        /// Initializes a new instance of the BadRequestResponseType class.
        /// </summary>
        public BadRequestResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BadRequestResponseType class.
        /// </summary>
        public BadRequestResponseType
            (
            string message,
            IList<DetailsItemType> details
            )
        {
            Message = message;
            Details = details;
        }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "details")]
        public IList<DetailsItemType> Details { get; set; }

        /// <summary>
        /// Converts this object to a JSON string.
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Details is serialized to JSON so that every key/value pair appears on one line.
            return Message + " : " + Serializer.ToJson(Details);
        }
    }
}
