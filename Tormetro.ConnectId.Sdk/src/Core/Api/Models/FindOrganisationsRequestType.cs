/*
 * Holds the fields of an organisation find request: international and local names, a parent
 * organisation ID, nature and national identifier strings, a nested SearchAddressType, a
 * modified-date range and a result count. Every constructor parameter is optional and defaults to
 * null, so any subset can be set. ToString returns the serialized form through Serializer.ToJson.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class FindOrganisationsRequestType
    {
        /// <summary>
        /// Initializes a new instance of the FindOrganisationsRequestType class.
        /// </summary>
        public FindOrganisationsRequestType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindOrganisationsRequestType class.
        /// </summary>
        public FindOrganisationsRequestType
            (
            string internationalName = default(string),
            string internationalShortName = default(string),
            string localName = default(string),
            string localShortName = default(string),
            string parentOrganisationTORMETROId = default(string),
            string organisationNature = default(string),
            string nationalIdentifier = default(string),
            SearchAddressType officialAddress = default(SearchAddressType),
            System.DateTime? modifiedFromDateTime = default(System.DateTime?),
            System.DateTime? modifiedToDateTime = default(System.DateTime?),
            int? numberOfResults = default(int?)
            )
        {
            // Arguments are stored unchanged. There is no check that any value is present or that
            // the date range is ordered, so an all-null instance is accepted as is.
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            ParentOrganisationTORMETROId = parentOrganisationTORMETROId;
            OrganisationNature = organisationNature;
            NationalIdentifier = nationalIdentifier;
            OfficialAddress = officialAddress;
            ModifiedFromDateTime = modifiedFromDateTime;
            ModifiedToDateTime = modifiedToDateTime;
            NumberOfResults = numberOfResults;
        }

        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        /// <summary>
        /// Takes a parent organisation ID. Unlike FindFacilitiesRequestType, this class has no
        /// separate organisation ID field.
        /// </summary>
        [JsonProperty(PropertyName = "parentOrganisationTORMETROId")]
        public string ParentOrganisationTORMETROId { get; set; }

        [JsonProperty(PropertyName = "organisationNature")]
        public string OrganisationNature { get; set; }

        /// <summary>
        /// OrganisationNature and NationalIdentifier are plain strings, with no format or
        /// allowed-value check in this class.
        /// </summary>
        [JsonProperty(PropertyName = "nationalIdentifier")]
        public string NationalIdentifier { get; set; }

        [JsonProperty(PropertyName = "officialAddress")]
        public SearchAddressType OfficialAddress { get; set; }

        /// <summary>
        /// ModifiedFromDateTime and ModifiedToDateTime are independent nullable values, so either
        /// end of the range can be left open by keeping it null.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedFromDateTime")]
        public System.DateTime? ModifiedFromDateTime { get; set; }

        [JsonProperty(PropertyName = "modifiedToDateTime")]
        public System.DateTime? ModifiedToDateTime { get; set; }

        /// <summary>
        /// NumberOfResults is the last constructor parameter here, after the date range, whereas
        /// FindFacilitiesRequestType places it before the dates. Named arguments keep calls clear
        /// across both classes.
        /// </summary>
        [JsonProperty(PropertyName = "numberOfResults")]
        public int? NumberOfResults { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
