namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class TooManyRequestsResponseType
    {
            /// <summary>
            /// Initializes a new instance of the TooManyRequestsResponseType class.
            /// </summary>
        public TooManyRequestsResponseType()
        {
          // This is the body of a 429 reply. The Retry-After wait time comes in a header, not in
          // this type.
          CustomInit();
        }

            /// <summary>
            /// Initializes a new instance of the TooManyRequestsResponseType class.
            /// </summary>
        public TooManyRequestsResponseType(int? statusCode = default(int?), string message = default(string))
        {
            // Both values are nullable and default to null when missing from the JSON.
            StatusCode = statusCode;
            Message = message;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Nullable so a body without a status code still deserializes.
        /// </summary>
        [JsonProperty(PropertyName = "statusCode")]
        public int? StatusCode { get; set; }

        /// <summary>
        /// Serialized as "message".
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

    }
}
