using Newtonsoft.Json;
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    /// <summary>
    /// This is an organisation search record that maps one to one onto the JSON property names.
    /// </summary>
    public class OrganisationSearchLocalType
    { 
        /// <summary>
        /// Initializes a new instance of the OrganisationSearchLocalType class.
        /// </summary>
        public OrganisationSearchLocalType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the OrganisationSearchLocalType class.
        /// </summary>
        public OrganisationSearchLocalType(string status, string internationalName, string localName, string localLanguage, string localCountry, string organisationNature, AddressType officialAddress, System.DateTime? modifiedAt = default(System.DateTime?), string organisationTORMETROId = default(string), string internationalShortName = default(string), string localShortName = default(string), string localSystemMAId = default(string), System.DateTime? foundationDate = default(System.DateTime?), System.DateTime? dissolutionDate = default(System.DateTime?), string parentOrganisationTORMETROId = default(string), IList<NationalIdentifierType> nationalIdentifier = default(IList<NationalIdentifierType>), IList<LocalNameType> localOrganisationName = default(IList<LocalNameType>), IList<SupportedDisciplineType> supportedDiscipline = default(IList<SupportedDisciplineType>), string webAddress = default(string), string email = default(string), string phone = default(string), string fax = default(string), PictureType logo = default(PictureType))
        {
            // The constructor only assigns fields. Required values such as status and name can
            // still be null, because nothing checks them here.
            ModifiedAt = modifiedAt;
            OrganisationTORMETROId = organisationTORMETROId;
            Status = status;
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            LocalSystemMAId = localSystemMAId;
            LocalLanguage = localLanguage;
            LocalCountry = localCountry;
            OrganisationNature = organisationNature;
            FoundationDate = foundationDate;
            DissolutionDate = dissolutionDate;
            ParentOrganisationTORMETROId = parentOrganisationTORMETROId;
            // Lists are stored by reference, so later changes to the caller's list show up on this
            // object.
            NationalIdentifier = nationalIdentifier;
            LocalOrganisationName = localOrganisationName;
            SupportedDiscipline = supportedDiscipline;
            OfficialAddress = officialAddress;
            WebAddress = webAddress;
            Email = email;
            Phone = phone;
            Fax = fax;
            Logo = logo;
        }

        /// <summary>
        /// Gets or sets last time organisation was modified
        /// </summary>
        [JsonProperty(PropertyName = "modifiedAt")]
        [JsonConverter(typeof(Microsoft.Rest.Serialization.DateJsonConverter))]
        public System.DateTime? ModifiedAt { get; set; }

        /// <summary>
        /// Gets or sets the globally unique identifier for the organisation
        /// </summary>
        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Status is a free string here; no set of allowed values is enforced in this class.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the international name of the Meber Association
        /// </summary>
        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        /// <summary>
        /// Gets or sets the international short name of the Meber Association
        /// </summary>
        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        /// <summary>
        /// Gets or sets the local name of the Member Association
        /// </summary>
        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        /// <summary>
        /// Gets or sets the local short name of the Member Association
        /// </summary>
        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        /// <summary>
        /// Gets or sets the MA Id used by Member Association internal systems
        /// </summary>
        [JsonProperty(PropertyName = "localSystemMAId")]
        public string LocalSystemMAId { get; set; }

        /// <summary>
        /// Gets or sets the main language used by the MA
        /// </summary>
        [JsonProperty(PropertyName = "localLanguage")]
        public string LocalLanguage { get; set; }

        /// <summary>
        /// Gets or sets the country where the MA originates from
        /// </summary>
        [JsonProperty(PropertyName = "localCountry")]
        public string LocalCountry { get; set; }

        /// <summary>
        /// Gets or sets the nature of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "organisationNature")]
        public string OrganisationNature { get; set; }

        /// <summary>
        /// Gets or sets foundation date of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "foundationDate")]
        [JsonConverter(typeof(Microsoft.Rest.Serialization.DateJsonConverter))]
        public System.DateTime? FoundationDate { get; set; }

        /// <summary>
        /// Gets or sets dissolution date of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "dissolutionDate")]
        [JsonConverter(typeof(Microsoft.Rest.Serialization.DateJsonConverter))]
        public System.DateTime? DissolutionDate { get; set; }

        /// <summary>
        /// Gets or sets parent organisation Id for the MA.
        /// </summary>
        [JsonProperty(PropertyName = "parentOrganisationTORMETROId")]
        public string ParentOrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets list of national identifiers of the organisation such
        /// as tax identification numbers.
        /// </summary>
        [JsonProperty(PropertyName = "nationalIdentifier")]
        public IList<NationalIdentifierType> NationalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets list of localized organisation names. For any language,
        /// MA is expected to provide the localized names. Example: Português,
        /// English, Deutsch and their translations (Portuguese in Portuguese,
        /// German in German, German in English).
        /// </summary>
        [JsonProperty(PropertyName = "localOrganisationName")]
        public IList<LocalNameType> LocalOrganisationName { get; set; }

        /// <summary>
        /// Gets or sets list of sports disciplines an organisation has
        /// authority on or offers sport facilities for
        /// </summary>
        [JsonProperty(PropertyName = "supportedDiscipline")]
        public IList<SupportedDisciplineType> SupportedDiscipline { get; set; }

        /// <summary>
        /// Gets or sets official address of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public AddressType OfficialAddress { get; set; }

        /// <summary>
        /// Gets or sets web address of the organisation (www.example.com)
        /// </summary>
        [JsonProperty(PropertyName = "webAddress")]
        public string WebAddress { get; set; }

        /// <summary>
        /// Gets or sets email of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets phone number of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets fax number of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets logo of the organisation
        /// </summary>
        [JsonProperty(PropertyName = "logo")]
        public PictureType Logo { get; set; }

        /// <summary>
        /// To JSON string representation
        /// </summary>
        public string ToJsonString()
        {
            // ToJsonString serializes through the JsonProperty names, so date fields are written
            // by DateJsonConverter as date-only values.
            return Serializer.ToJson(this);
        }

        /// <summary>
        /// To string representation
        /// </summary>
        public override string ToString()
        {
            // Null fields print as empty text, because string concatenation treats null as empty.
            // Only four fields appear in this string, so it is not a full dump of the record.
            return "ID: " + OrganisationTORMETROId + 
                " InternationalName: " + InternationalName + 
                " ShortName: " + InternationalShortName + 
                " Nature: " + OrganisationNature;
        }
    }
}
