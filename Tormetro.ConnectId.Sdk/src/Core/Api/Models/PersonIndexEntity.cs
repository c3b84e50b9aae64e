namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// PersonSoundex index entity.
    /// </summary>
    public partial class PersonIndexEntity
    {
        /// <summary>
        /// Initializes a new instance of the PersonIndexEntity class.
        /// </summary>
        public PersonIndexEntity() { }

        /// <summary>
        /// Initializes a new instance of the PersonIndexEntity class.
        /// </summary>
        public PersonIndexEntity(JsonSerializerSettings jsonSerializerSettings = default(JsonSerializerSettings), string memento = default(string), bool? useCompression = default(bool?), string partitionKey = default(string), string rowKey = default(string), System.DateTime? timestamp = default(System.DateTime?), string eTag = default(string))
        {
            // Every argument defaults to null, so a default-constructed entity and this
            // constructor called with no arguments leave all fields unset.
            JsonSerializerSettings = jsonSerializerSettings;
            Memento = memento;
            UseCompression = useCompression;
            PartitionKey = partitionKey;
            RowKey = rowKey;
            Timestamp = timestamp;
            ETag = eTag;
        }

        /// <summary>
        /// Gets settings used to serialize the index person
        /// </summary>
        [JsonProperty(PropertyName = "jsonSerializerSettings")]
        public JsonSerializerSettings JsonSerializerSettings { get; private set; }

        /// <summary>
        /// Gets or sets json serialized index person
        /// </summary>
        [JsonProperty(PropertyName = "memento")]
        public string Memento { get; set; }

        /// <summary>
        /// Gets or sets flag shows if person saved in index with
        /// compression
        /// </summary>
        [JsonProperty(PropertyName = "useCompression")]
        public bool? UseCompression { get; set; }

        /// <summary>
        /// Gets or sets partition key
        /// </summary>
        [JsonProperty(PropertyName = "partitionKey")]
        public string PartitionKey { get; set; }

        /// <summary>
        /// Gets or sets row key
        /// </summary>
        [JsonProperty(PropertyName = "rowKey")]
        public string RowKey { get; set; }

        /// <summary>
        /// Gets or sets last modified timestamp
        /// </summary>
        [JsonProperty(PropertyName = "timestamp")]
        public System.DateTime? Timestamp { get; set; }

        /// <summary>
        /// Gets or sets entity ETag
        /// </summary>
        [JsonProperty(PropertyName = "eTag")]
        public string ETag { get; set; }

        /// <summary>
        /// Function returns instance as string
        /// </summary>
        public override string ToString()
        {
            // JsonSerializerSettings and UseCompression are left out of the text; Memento is
            // printed in full, however long the serialized person is.
            return $"Memento: {Memento}, PartitionKey: {PartitionKey}, RowKey: {RowKey}, Timestamp: {Timestamp}, ETag: {ETag}";
        }
    }
}
