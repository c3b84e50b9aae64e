namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Facility search criteria
    /// </summary>
    public partial class SearchFacilityRequestType
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SearchFacilityRequestType class.
        /// </summary>
        public SearchFacilityRequestType() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SearchFacilityRequestType class.
        /// </summary>
        /// <param name="internationalName">Full international name of
        /// the facility</param>
        /// <param name="internationalShortName">International
        /// shortname of the facility</param>
        /// <param name="localName">Local name of the facility</param>
        /// <param name="localShortName">Local shortname of the
        /// facility</param>
        /// <param name="parentFacilityTORMETROId">The TORMETRO ID of the
        /// facility that may be the parent of the facility</param>
        /// <param name="organisationTORMETROId">The TORMETRO ID of the
        /// ownership chain containing the facility</param>
        /// <param name="officialAddress">Official address of the
        /// facility</param>
        /// <param name="numberOfResults">The maximum number of
        /// facilities to return</param>
        public SearchFacilityRequestType(string internationalName = default(string), string internationalShortName = default(string), string localName = default(string), string localShortName = default(string), string parentFacilityTORMETROId = default(string), string organisationTORMETROId = default(string), SearchAddressType officialAddress = default(SearchAddressType), int? numberOfResults = default(int?))
        {
            // Every criterion is optional; unset ones are sent as null and, as the search
            // documentation above says, only non-null ones are matched.
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            ParentFacilityTORMETROId = parentFacilityTORMETROId;
            OrganisationTORMETROId = organisationTORMETROId;
            OfficialAddress = officialAddress;
            NumberOfResults = numberOfResults;
        }

        /// <summary>
        /// Gets or sets full international name of the facility
        /// </summary>
        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        /// <summary>
        /// Gets or sets international shortname of the facility
        /// </summary>
        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        /// <summary>
        /// Gets or sets local name of the facility
        /// </summary>
        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        /// <summary>
        /// Gets or sets local shortname of the facility
        /// </summary>
        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        /// <summary>
        /// Gets or sets the TORMETRO ID of the facility that may be the
        /// parent of the facility
        /// </summary>
        [JsonProperty(PropertyName = "parentFacilityTORMETROId")]
        public string ParentFacilityTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets the TORMETRO ID of the ownership chain containing
        /// the facility
        /// </summary>
        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets official address of the facility
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public SearchAddressType OfficialAddress { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of facilities to return
        /// </summary>
        [JsonProperty(PropertyName = "numberOfResults")]
        public int? NumberOfResults { get; set; }

      /// <summary>
      /// Validate the object.
      /// </summary>
      /// <exception cref="ValidationException">
      /// Thrown if validation fails
      /// </exception>
        public virtual void Validate()
        {
            // A null NumberOfResults compares false in both checks and is allowed; set values must
            // lie between 1 and 50 inclusive, so 0 or 51 throws.
            if (NumberOfResults > 50)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "NumberOfResults", 50);
            }
            if (NumberOfResults < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "NumberOfResults", 1);
            }
        }
    
        /// <summary>
        /// Function returns instance as string
        /// </summary>
        public override string ToString()
        {
            // The string form is the full JSON of the criteria, not a summary.
            return Serializer.ToJson(this);
        }
    }
}
