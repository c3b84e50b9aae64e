namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// One facility found by a search: the facility record and when it was last modified.
    /// </summary>
    public class FoundFacilityLocalType : FacilityLocalType
    {
        /// <summary>
        /// Initializes a new instance of the FoundFacilityLocalType class.
        /// </summary>
        public FoundFacilityLocalType()
        {
        }

        /// <summary>
        /// Gets or sets the last time the facility was modified
        /// </summary>
        [JsonProperty(PropertyName = "modifiedAt")]
        public System.DateTime? ModifiedAt { get; set; }
    }
}
