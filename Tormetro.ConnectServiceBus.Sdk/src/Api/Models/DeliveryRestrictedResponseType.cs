namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DeliveryRestrictedResponseType
    {
            /// <summary>
            /// Initializes a new instance of the DeliveryRestrictedResponseType class.
            /// </summary>
        public DeliveryRestrictedResponseType()
        {
          // CustomInit runs last in both constructors, so a partial implementation can override
          // values already set.
          CustomInit();
        }

            /// <summary>
            /// Initializes a new instance of the DeliveryRestrictedResponseType class.
            /// </summary>
        public DeliveryRestrictedResponseType(string message)
        {
            // The only payload of this error is its text.
            Message = message;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON name "message" is lower case, so renaming the property does not change the wire
        /// format.
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

    }
}
