/*
 * Pairs a person ID with a nullable success flag and an exception text, all mapped to camelCase
 * JSON names by Newtonsoft.Json attributes. ToString returns the serialized form through
 * Serializer.ToJson.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System;

    public class BulkDeactivateRegistrationsResult
    {
        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsResult class.
        /// </summary>
        public BulkDeactivateRegistrationsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsResult class.
        /// </summary>
        public BulkDeactivateRegistrationsResult
            (
            string personId = default(string),
            bool? success = default(bool?),
            string exception = default(string)
            )
        {
            PersonId = personId;
            Success = success;
            Exception = exception;
        }

        /// <summary>
        /// The setter is private, so outside code can set PersonId only through the constructor.
        /// Newtonsoft.Json can still fill it during deserialization because the property carries
        /// JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "personId")]
        public string PersonId { get; private set; }

        [JsonProperty(PropertyName = "success")]
        public bool? Success { get; set; }

        [JsonProperty(PropertyName = "exception")]
        public string Exception { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
