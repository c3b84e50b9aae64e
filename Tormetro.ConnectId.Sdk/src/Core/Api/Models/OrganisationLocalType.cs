using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    /// <summary>
    /// Organisation type
    /// </summary>
    public class OrganisationLocalType
    {
        /// <summary>
        /// Initializes a new instance of the OrganisationLocalType class.
        /// </summary>
        public OrganisationLocalType() { }

        /// <summary>
        /// Initializes a new instance of the OrganisationLocalType class.
        /// </summary>
        /// <param name="organisationTORMETROId">The organisationTORMETROId</param>
        /// <param name="status">The status</param>
        /// <param name="internationalName">The internationalName</param>
        /// <param name="internationalShortName">The internationalShortName</param>
        /// <param name="localName">The localName</param>
        /// <param name="localShortName">The localShortName</param>
        /// <param name="localSystemMAId">The localSystemMAId</param>
        /// <param name="localLanguage">The localLanguage</param>
        /// <param name="localCountry">The localCountry</param>
        /// <param name="organisationNature">The organisationNature</param>
        /// <param name="clubTrainingCategory">The clubTrainingCategory</param>
        /// <param name="complianceAndPaymentManager">The complianceAndPaymentManager</param>
        /// <param name="foundationDate">The foundationDate</param>
        /// <param name="dissolutionDate">The dissolutionDate</param>
        /// <param name="parentOrganisationTORMETROId">The parentOrganisationTORMETROId</param>
        /// <param name="nationalIdentifier">The nationalIdentifier</param>
        /// <param name="localOrganisationName">The localOrganisationName</param>
        /// <param name="supportedDiscipline">The supportedDiscipline</param>
        /// <param name="officialAddress">The officialAddress</param>
        /// <param name="webAddress">The webAddress</param>
        /// <param name="email">The email</param>
        /// <param name="phone">The phone</param>
        /// <param name="fax">The fax</param>
        /// <param name="logo">The logo</param>
        public OrganisationLocalType(string status, string internationalName, string localName, string localLanguage, string localCountry, string organisationNature, AddressType officialAddress, string organisationTORMETROId = default(string), string internationalShortName = default(string), string localShortName = default(string), string localSystemMAId = default(string), string clubTrainingCategory = default(string), ComplianceAndPaymentManagerType complianceAndPaymentManager = default(ComplianceAndPaymentManagerType), System.DateTime? foundationDate = default(System.DateTime?), System.DateTime? dissolutionDate = default(System.DateTime?), string parentOrganisationTORMETROId = default(string), IList<NationalIdentifierType> nationalIdentifier = default(IList<NationalIdentifierType>), IList<LocalNameType> localOrganisationName = default(IList<LocalNameType>), IList<SupportedDisciplineType> supportedDiscipline = default(IList<SupportedDisciplineType>), string webAddress = default(string), string email = default(string), string phone = default(string), string fax = default(string), PictureType logo = default(PictureType))
        {
            // The parameter order differs from the property order: the required values come first,
            // and everything after officialAddress is optional with a null default. Assignment
            // order does not matter because the setters are plain auto-properties.
            OrganisationTORMETROId = organisationTORMETROId;
            // Status, the international, local and language names, the country, the nature and the
            // official address are the only values without defaults, so the constructor always
            // demands them. The parameterless constructor exists for the JSON deserialiser and
            // leaves all of them null.
            Status = status;
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            LocalSystemMAId = localSystemMAId;
            LocalLanguage = localLanguage;
            LocalCountry = localCountry;
            // OrganisationNature is a free string and is never checked against a list here, so any
            // code the service accepts can be passed through unchanged.
            OrganisationNature = organisationNature;
            ClubTrainingCategory = clubTrainingCategory;
            ComplianceAndPaymentManager = complianceAndPaymentManager;
            // Both dates are nullable and go through DateJsonConverter, so only the date part is
            // written. A null date serialises as a JSON null rather than being left out, unless
            // the serializer settings say otherwise.
            FoundationDate = foundationDate;
            DissolutionDate = dissolutionDate;
            ParentOrganisationTORMETROId = parentOrganisationTORMETROId;
            // The three lists are stored exactly as passed. Unlike PersonRegistrationsType,
            // nothing here replaces a null list with an empty one, so code that reads them must
            // check for null.
            NationalIdentifier = nationalIdentifier;
            LocalOrganisationName = localOrganisationName;
            SupportedDiscipline = supportedDiscipline;
            // OfficialAddress is required by the constructor signature but not validated, so
            // passing a null address is still accepted.
            OfficialAddress = officialAddress;
            WebAddress = webAddress;
            Email = email;
            Phone = phone;
            Fax = fax;
            // ToString prints only the id, the international names and the nature. Null values
            // show as empty text and do not throw.
            Logo = logo;
        }

        /// <summary>
        /// Gets or sets the organisation unique Id at TORMETRO level
        /// </summary>
        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets the organisation status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the organisation name in International context, like
        /// Real Madrid, National Football Association, etc.
        /// </summary>
        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        /// <summary>
        /// Gets or sets the organisation name in International context
        /// </summary>
        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        /// <summary>
        /// Gets or sets the organisation name in the local national context, in
        /// local language.
        /// </summary>
        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        /// <summary>
        /// Gets or sets the organisation name in the local national context, in
        /// local language.
        /// </summary>
        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        /// <summary>
        /// Gets or sets the local's MA unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "localSystemMAId")]
        public string LocalSystemMAId { get; set; }

        /// <summary>
        /// Gets or sets the language code for local champion MA system
        /// </summary>
        [JsonProperty(PropertyName = "localLanguage")]
        public string LocalLanguage { get; set; }

        /// <summary>
        /// Gets or sets the Country code of the national level
        /// </summary>
        [JsonProperty(PropertyName = "localCountry")]
        public string LocalCountry { get; set; }

        /// <summary>
        /// Gets or sets the organisation nature: Confederation, Football
        /// Association, Club, etc.
        /// </summary>
        [JsonProperty(PropertyName = "organisationNature")]
        public string OrganisationNature { get; set; }

        /// <summary>
        /// Gets or sets the training compensation category for clubs
        /// </summary>
        [JsonProperty(PropertyName = "clubTrainingCategory")]
        public string ClubTrainingCategory { get; set; }

        /// <summary>
        /// Gets or sets the organisation compliance and payment manager
        /// </summary>
        [JsonProperty(PropertyName = "complianceAndPaymentManager")]
        public ComplianceAndPaymentManagerType ComplianceAndPaymentManager { get; set; }

        /// <summary>
        /// Gets or sets the organisation foundation date
        /// </summary>
        [JsonConverter(typeof(DateJsonConverter))]
        [JsonProperty(PropertyName = "foundationDate")]
        public System.DateTime? FoundationDate { get; set; }

        /// <summary>
        /// Gets or sets the organisation dissolution date
        /// </summary>
        [JsonConverter(typeof(DateJsonConverter))]
        [JsonProperty(PropertyName = "dissolutionDate")]
        public System.DateTime? DissolutionDate { get; set; }

        /// <summary>
        /// Gets or sets the organisation parent organisation
        /// </summary>
        [JsonProperty(PropertyName = "parentOrganisationTORMETROId")]
        public string ParentOrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets other organisation identifications
        /// </summary>
        [JsonProperty(PropertyName = "nationalIdentifier")]
        public IList<NationalIdentifierType> NationalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets other local organisation names, like translations, or
        /// entity type in the legal context, etc.
        /// </summary>
        [JsonProperty(PropertyName = "localOrganisationName")]
        public IList<LocalNameType> LocalOrganisationName { get; set; }

        /// <summary>
        /// Gets or sets the disciplines already supported by the association
        /// </summary>
        [JsonProperty(PropertyName = "supportedDiscipline")]
        public IList<SupportedDisciplineType> SupportedDiscipline { get; set; }

        /// <summary>
        /// Gets or sets the organisation contact and address data
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public AddressType OfficialAddress { get; set; }

        /// <summary>
        /// Gets or sets the organisation web site
        /// </summary>
        [JsonProperty(PropertyName = "webAddress")]
        public string WebAddress { get; set; }

        /// <summary>
        /// Gets or sets the organisation email
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the organisation phone number
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the organisation fax number
        /// </summary>
        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the organisation logo
        /// </summary>
        [JsonProperty(PropertyName = "logo")]
        public PictureType Logo { get; set; }

        /// <summary>
        /// Serialize the object to a JSON string.
        /// </summary>
        public string ToJsonString() => Serializer.ToJson(this);

        /// <summary>
        /// Getter for debugging
        /// </summary>
        public override string ToString() => $"ID: {OrganisationTORMETROId} InternationalName: {InternationalName} ShortName: {InternationalShortName} Nature: {OrganisationNature}";
    }
}
