/*
 * Holds the fields of a facility find request: international and local names, parent facility and
 * organisation IDs, a nested SearchAddressType, a result count and a modified-date range. Every
 * constructor parameter is optional and defaults to null, so any subset can be set by named
 * arguments. ToString returns the serialized form through Serializer.ToJson.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class FindFacilitiesRequestType
    {
        /// <summary>
        /// Initializes a new instance of the FindFacilitiesRequestType class.
        /// </summary>
        public FindFacilitiesRequestType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindFacilitiesRequestType class.
        /// </summary>
        public FindFacilitiesRequestType
            (
            string internationalName = default(string),
            string internationalShortName = default(string),
            string localName = default(string),
            string localShortName = default(string),
            string parentFacilityTORMETROId = default(string),
            string organisationTORMETROId = default(string),
            SearchAddressType officialAddress = default(SearchAddressType),
            int? numberOfResults = default(int?),
            System.DateTime? modifiedFromDateTime = default(System.DateTime?),
            System.DateTime? modifiedToDateTime = default(System.DateTime?)
            )
        {
            // Arguments are stored unchanged. Nothing here requires at least one value or checks
            // that the from date precedes the to date, so an all-null instance is accepted.
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            ParentFacilityTORMETROId = parentFacilityTORMETROId;
            OrganisationTORMETROId = organisationTORMETROId;
            OfficialAddress = officialAddress;
            NumberOfResults = numberOfResults;
            ModifiedFromDateTime = modifiedFromDateTime;
            ModifiedToDateTime = modifiedToDateTime;
        }

        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        [JsonProperty(PropertyName = "parentFacilityTORMETROId")]
        public string ParentFacilityTORMETROId { get; set; }

        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Typed as SearchAddressType rather than the AddressType used on FacilityLocalType, so the
        /// two address shapes are separate models.
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public SearchAddressType OfficialAddress { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset stays distinct from passing 0, and no upper or lower bound
        /// is applied in this class.
        /// </summary>
        [JsonProperty(PropertyName = "numberOfResults")]
        public int? NumberOfResults { get; set; }

        /// <summary>
        /// The two nullable DateTime values form an optional range in which either end may be null
        /// on its own. Their values, including DateTimeKind, are handed to the serializer as the
        /// caller set them.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedFromDateTime")]
        public System.DateTime? ModifiedFromDateTime { get; set; }

        [JsonProperty(PropertyName = "modifiedToDateTime")]
        public System.DateTime? ModifiedToDateTime { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
