namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// One organisation found by a search: the organisation record and when it was last
    /// modified.
    /// </summary>
    public class FoundOrganisationLocalType : OrganisationLocalType
    {
        /// <summary>
        /// Initializes a new instance of the FoundOrganisationLocalType class.
        /// </summary>
        public FoundOrganisationLocalType()
        {
        }

        /// <summary>
        /// Gets or sets the last time the organisation was modified
        /// </summary>
        [JsonProperty(PropertyName = "modifiedAt")]
        public System.DateTime? ModifiedAt { get; set; }
    }
}
