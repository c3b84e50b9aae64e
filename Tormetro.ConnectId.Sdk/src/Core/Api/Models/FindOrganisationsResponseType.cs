/*
 * Carries a list of FoundOrganisationLocalType items and a nullable total hit count. Both default
 * to null in either constructor, and ToString returns the serialized form through
 * Serializer.ToJson.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class FindOrganisationsResponseType
    {
        /// <summary>
        /// Initializes a new instance of the FindOrganisationsResponseType class.
        /// </summary>
        public FindOrganisationsResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindOrganisationsResponseType class.
        /// </summary>
        public FindOrganisationsResponseType
            (
            IList<FoundOrganisationLocalType> organisations = default(IList<FoundOrganisationLocalType>),
            long? totalHits = default(long?)
            )
        {
            Organisations = organisations;
            TotalHits = totalHits;
        }

        [JsonProperty(PropertyName = "organisations")]
        public IList<FoundOrganisationLocalType> Organisations { get; set; }

        /// <summary>
        /// TotalHits is a separate long? field that nothing here ties to Organisations.Count. A
        /// null list and a non-null count, or the reverse, can both occur in one instance.
        /// </summary>
        [JsonProperty(PropertyName = "totalHits")]
        public long? TotalHits { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
