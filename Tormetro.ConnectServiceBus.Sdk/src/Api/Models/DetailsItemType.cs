namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DetailsItemType
    {
            /// <summary>
            /// Initializes a new instance of the DetailsItemType class.
            /// </summary>
        public DetailsItemType()
        {
          // Items of BadRequestResponseType.Details. No validation is done, so both fields may be
          // null.
          CustomInit();
        }

            /// <summary>
            /// Initializes a new instance of the DetailsItemType class.
            /// </summary>
        public DetailsItemType(string key, string value)
        {
            // The key and value are stored as given, and CustomInit runs afterwards.
            Key = key;
            Value = value;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Serialized as "key".
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Serialized as "value".
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

    }
}
