namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Search Facility response type
    /// </summary>
    public partial class SearchFacilityResponseType
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SearchFacilityResponseType class.
        /// </summary>
        public SearchFacilityResponseType() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SearchFacilityResponseType class.
        /// </summary>
        /// <param name="facilities">The facilities returned by the
        /// search</param>
        /// <param name="totalHits">Total number of records found for
        /// the query. `totalHits` might be greater than the length of
        /// `facilities`, if too many records match the request
        /// parameters.</param>
        public SearchFacilityResponseType(IList<FacilityLocalType> facilities = default(IList<FacilityLocalType>), long? totalHits = default(long?))
        {
            // Both values may be null when the server leaves them out.
            Facilities = facilities;
            TotalHits = totalHits;
        }

        /// <summary>
        /// Gets or sets the facilities returned by the search
        /// </summary>
        [JsonProperty(PropertyName = "facilities")]
        public IList<FacilityLocalType> Facilities { get; set; }

        /// <summary>
        /// Gets or sets total number of records found for the query.
        /// `totalHits` might be greater than the length of
        /// `facilities`, if too many records match the request
        /// parameters.
        /// </summary>
        [JsonProperty(PropertyName = "totalHits")]
        public long? TotalHits { get; set; }

        /// <summary>
        /// Function returns the instance as string
        /// </summary>
        public override string ToString()
        {
            // The string form serializes the whole result list, so its size grows with the number
            // of facilities returned.
            return Serializer.ToJson(this);
        }
    }
}
