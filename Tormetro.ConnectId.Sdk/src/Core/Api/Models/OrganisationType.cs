namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Organisation information
    /// </summary>
    public class OrganisationType
    {
        /// <summary>
        /// Initializes a new instance of the OrganisationType class.
        /// </summary>
        public OrganisationType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the OrganisationType class.
        /// </summary>
        /// <param name="organisationTORMETROId">Organisation TORMETRO ID</param>
        /// <param name="status">Organisation status</param>
        /// <param name="internationalName">Organisation international
        /// name</param>
        /// <param name="internationalShortName">Organisation international
        /// short name</param>
        /// <param name="organisationNature">Organisation nature</param>
        /// <param name="foundationDate">Foundation date of
        /// organisation</param>
        /// <param name="dissolutionDate">Dissolution date of
        /// organisation</param>
        /// <param name="parentOrganisationId">Parent organisation
        /// id</param>
        /// <param name="nationalIdentifiers">National
        /// identifiers</param>
        /// <param name="localOrganisationNames">Local organisation
        /// name</param>
        /// <param name="supportedDisciplines">Supported disciplines by
        /// the organisation</param>
        /// <param name="officialAddress">Official address</param>
        /// <param name="logo">Logo</param>
        public OrganisationType(string status, string internationalName, string organisationNature, AddressType officialAddress, string organisationTORMETROId = default(string), string internationalShortName = default(string), System.Nullable<System.DateTime> foundationDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> dissolutionDate = default(System.Nullable<System.DateTime>), string parentOrganisationId = default(string), IList<NationalIdentifierType> nationalIdentifiers = default(IList<NationalIdentifierType>), IList<LocalNameType> localOrganisationNames = default(IList<LocalNameType>), IList<SupportedDisciplineType> supportedDisciplines = default(IList<SupportedDisciplineType>), string webAddress = default(string), string email = default(string), string phone = default(string), string fax = default(string), PictureType logo = default(PictureType))
        {
            // The required values status, international name, nature and official address are not
            // checked here. Only Validate rejects them when they are null.
            OrganisationTORMETROId = organisationTORMETROId;
            Status = status;
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            OrganisationNature = organisationNature;
            FoundationDate = foundationDate;
            DissolutionDate = dissolutionDate;
            ParentOrganisationId = parentOrganisationId;
            NationalIdentifiers = nationalIdentifiers;
            LocalOrganisationNames = localOrganisationNames;
            SupportedDisciplines = supportedDisciplines;
            OfficialAddress = officialAddress;
            WebAddress = webAddress;
            Email = email;
            Phone = phone;
            Fax = fax;
            Logo = logo;
        }

        /// <summary>
        /// Gets or sets organisation TORMETRO ID
        /// </summary>
        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets organisation status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets organisation international name
        /// </summary>
        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        /// <summary>
        /// Gets or sets organisation international short name
        /// </summary>
        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        /// <summary>
        /// Gets or sets organisation nature
        /// </summary>
        [JsonProperty(PropertyName = "organisationNature")]
        public string OrganisationNature { get; set; }

        /// <summary>
        /// Gets or sets foundation date of organisation
        /// </summary>
        [JsonProperty(PropertyName = "foundationDate")]
        public System.Nullable<System.DateTime> FoundationDate { get; set; }

        /// <summary>
        /// Gets or sets dissolution date of organisation
        /// </summary>
        [JsonProperty(PropertyName = "dissolutionDate")]
        public System.Nullable<System.DateTime> DissolutionDate { get; set; }

        /// <summary>
        /// Gets or sets parent organisation id
        /// </summary>
        [JsonProperty(PropertyName = "parentOrganisationId")]
        public string ParentOrganisationId { get; set; }

        /// <summary>
        /// Gets or sets national identifiers
        /// </summary>
        [JsonProperty(PropertyName = "nationalIdentifiers")]
        public IList<NationalIdentifierType> NationalIdentifiers { get; set; }

        /// <summary>
        /// Gets or sets local organisation name
        /// </summary>
        [JsonProperty(PropertyName = "localOrganisationNames")]
        public IList<LocalNameType> LocalOrganisationNames { get; set; }

        /// <summary>
        /// Gets or sets supported disciplines by the organisation
        /// </summary>
        [JsonProperty(PropertyName = "supportedDisciplines")]
        public IList<SupportedDisciplineType> SupportedDisciplines { get; set; }

        /// <summary>
        /// Gets or sets official address
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public AddressType OfficialAddress { get; set; }

        /// <summary>
        /// Gets or sets the web address
        /// </summary>
        [JsonProperty(PropertyName = "webAddress")]
        public string WebAddress { get; set; }

        /// <summary>
        /// Gets or sets the email address
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the phone number
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the fax
        /// </summary>
        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets logo
        /// </summary>
        [JsonProperty(PropertyName = "logo")]
        public PictureType Logo { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Required fields are checked first, so a missing one is reported before any nested or
            // pattern error.
            if (Status == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Status");
            }
            if (InternationalName == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "InternationalName");
            }
            if (OrganisationNature == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OrganisationNature");
            }
            if (OfficialAddress == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OfficialAddress");
            }
            // Null list entries are skipped rather than rejected, and an empty or null list
            // passes. SupportedDisciplines entries are not validated here.
            if (NationalIdentifiers != null)
            {
                foreach (var element in NationalIdentifiers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (LocalOrganisationNames != null)
            {
                foreach (var element1 in LocalOrganisationNames)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            // OfficialAddress cannot be null at this point, because the earlier check already
            // throws for null.
            if (OfficialAddress != null)
            {
                OfficialAddress.Validate();
            }
            // The match is unanchored, so a URL anywhere in the string passes. The scheme is
            // case-insensitive, and both http and https are allowed.
            if (WebAddress != null)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(WebAddress, "[hH][tT]{2}[pP][sS]{0,1}://.*"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "WebAddress", "[hH][tT]{2}[pP][sS]{0,1}://.*");
                }
            }
            if (Email != null)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Email, "[^@]+@[^\\.]+\\..+"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Email", "[^@]+@[^\\.]+\\..+");
                }
            }
            if (Phone != null)
            {
                // Needs a plus sign and four space-separated digit groups, for example "+41 43 222
                // 7777". Text around such a number still passes.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Phone, "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Phone", "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}");
                }
            }
            if (Fax != null)
            {
                // Uses the same pattern as Phone.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Fax, "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Fax", "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}");
                }
            }
            // The logo is optional, but when it is present its own rules apply.
            if (Logo != null)
            {
                Logo.Validate();
            }
        }

        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Leaves out contact details, dates and nested lists, so logging an organisation shows
            // only its ids and names.
            return $"ID: {OrganisationTORMETROId} InternationalName: {InternationalName} " +
                   $"ShortName: {InternationalShortName} Nature: {OrganisationNature}";
        }
    }
}
