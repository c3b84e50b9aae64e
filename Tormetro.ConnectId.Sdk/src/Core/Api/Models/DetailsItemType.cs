namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// One key/value entry in a bad-request response.
    /// </summary>
    public class DetailsItemType
    {
        /// <summary>
        /// Initializes a new instance of the DetailsItemType class.
        /// </summary>
        public DetailsItemType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DetailsItemType class.
        /// </summary>
        public DetailsItemType
            (
            string key,
            string value
            )
        {
            Key = key;
            Value = value;
        }

        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Converts this object to a JSON string.
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Renders as "key: value"; a null part shows as empty text.
            return Key + ": " + Value;
        }
    }
}
