/*
 * Carries a list of FoundFacilityLocalType items and a nullable total hit count. Both default to
 * null in either constructor, and ToString returns the serialized form through Serializer.ToJson.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class FindFacilitiesResponseType
    {
        /// <summary>
        /// Initializes a new instance of the FindFacilitiesResponseType class.
        /// </summary>
        public FindFacilitiesResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindFacilitiesResponseType class.
        /// </summary>
        public FindFacilitiesResponseType
            (
            IList<FoundFacilityLocalType> facilities = default(IList<FoundFacilityLocalType>),
            long? totalHits = default(long?)
            )
        {
            Facilities = facilities;
            TotalHits = totalHits;
        }

        [JsonProperty(PropertyName = "facilities")]
        public IList<FoundFacilityLocalType> Facilities { get; set; }

        /// <summary>
        /// TotalHits is a separate long? field, and nothing here ties it to Facilities.Count. A
        /// caller reading it should not derive one value from the other, for example by expecting
        /// 120 hits to mean 120 listed items.
        /// </summary>
        [JsonProperty(PropertyName = "totalHits")]
        public long? TotalHits { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
