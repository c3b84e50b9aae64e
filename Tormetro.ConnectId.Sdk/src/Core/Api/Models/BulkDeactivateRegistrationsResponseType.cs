namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Response to a bulk deactivation, holding one result entry per person.
    /// </summary>
    public class BulkDeactivateRegistrationsResponseType
    {
        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsResponseType class.
        /// </summary>
        public BulkDeactivateRegistrationsResponseType()
        {
		}

        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsResponseType class.
        /// </summary>
        public BulkDeactivateRegistrationsResponseType
            (
            IList<BulkDeactivateRegistrationsResult> results = default(IList<BulkDeactivateRegistrationsResult>)
            )
        {
            // Results may be null when the constructor is called without arguments.
            Results = results;
        }

        [JsonProperty(PropertyName = "results")]
        public IList<BulkDeactivateRegistrationsResult> Results { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
