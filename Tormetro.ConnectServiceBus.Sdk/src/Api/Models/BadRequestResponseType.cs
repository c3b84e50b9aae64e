namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class BadRequestResponseType
    {
            /// <summary>
            /// Initializes a new instance of the BadRequestResponseType class.
            /// </summary>
        public BadRequestResponseType()
        {
          // CustomInit is a partial method. If no other part of this partial class implements it,
          // the call is compiled away.
          CustomInit();
        }

            /// <summary>
            /// Initializes a new instance of the BadRequestResponseType class.
            /// </summary>
        public BadRequestResponseType(string message, IList<DetailsItemType> details)
        {
            Message = message;
            Details = details;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Holds the service's overall error text, serialized as lower-case "message".
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Lists per-field key and value problems. It may be null when the service sends no
        /// details.
        /// </summary>
        [JsonProperty(PropertyName = "details")]
        public IList<DetailsItemType> Details { get; set; }

    }
}
