namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Facility information
    /// </summary>
    public class FacilityType
    {
        /// <summary>
        /// Initializes a new instance of the FacilityType class.
        /// </summary>
        public FacilityType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FacilityType class.
        /// </summary>
        /// <param name="facilityTORMETROId">Facility TORMETRO ID</param>
        /// <param name="status">Facility status</param>
        /// <param name="internationalName">Facility international
        /// name</param>
        /// <param name="internationalShortName">Facility international
        /// short name</param>
        /// <param name="organisationTORMETROId">Facility organisation TORMETRO
        /// id</param>
        /// <param name="parentFacilityTORMETROId">Parent facility TORMETRO
        /// id</param>
        /// <param name="localFacilityName">Local facility name</param>
        /// <param name="fields">Fields associated with the
        /// facility</param>
        public FacilityType(string status, string organisationTORMETROId, AddressType officialAddress, string facilityTORMETROId = default(string), string internationalName = default(string), string internationalShortName = default(string), string parentFacilityTORMETROId = default(string), IList<LocalNameType> localFacilityName = default(IList<LocalNameType>), IList<FieldType> fields = default(IList<FieldType>), string webAddress = default(string), string email = default(string), string phone = default(string), string fax = default(string))
        {
            // The required values status, organisation id and official address are not checked
            // here. Only Validate rejects them when they are null.
            FacilityTORMETROId = facilityTORMETROId;
            Status = status;
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            OrganisationTORMETROId = organisationTORMETROId;
            ParentFacilityTORMETROId = parentFacilityTORMETROId;
            LocalFacilityName = localFacilityName;
            Fields = fields;
            OfficialAddress = officialAddress;
            WebAddress = webAddress;
            Email = email;
            Phone = phone;
            Fax = fax;
        }

        /// <summary>
        /// Gets or sets facility TORMETRO ID
        /// </summary>
        [JsonProperty(PropertyName = "facilityTORMETROId")]
        public string FacilityTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets facility status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets facility international name
        /// </summary>
        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        /// <summary>
        /// Gets or sets facility international short name
        /// </summary>
        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        /// <summary>
        /// Gets or sets facility organisation TORMETRO id
        /// </summary>
        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets parent facility TORMETRO id
        /// </summary>
        [JsonProperty(PropertyName = "parentFacilityTORMETROId")]
        public string ParentFacilityTORMETROId { get; set; }

        /// <summary>
        /// Gets or sets local facility name
        /// </summary>
        [JsonProperty(PropertyName = "localFacilityName")]
        public IList<LocalNameType> LocalFacilityName { get; set; }

        /// <summary>
        /// Gets or sets fields associated with the facility
        /// </summary>
        [JsonProperty(PropertyName = "fields")]
        public IList<FieldType> Fields { get; set; }

        /// <summary>
        /// Gets or sets the official address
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
            if (OrganisationTORMETROId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OrganisationTORMETROId");
            }
            if (OfficialAddress == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OfficialAddress");
            }
            // Null list entries are skipped rather than rejected, and an empty or null list
            // passes.
            if (LocalFacilityName != null)
            {
                foreach (var element in LocalFacilityName)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Fields != null)
            {
                foreach (var element1 in Fields)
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
                // Needs a plus sign and four groups separated by single spaces, for example "+41
                // 43 222 7777". Because the match is unanchored, extra text around such a number
                // still passes.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Phone, "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Phone", "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}");
                }
            }
            if (Fax != null)
            {
                // Uses the same pattern as Phone, so "+41 43 222 7777" is a valid fax number.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Fax, "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Fax", "\\+[0-9]{1,3} [0-9]{1,3} [0-9]{3} [0-9]{3,4}");
                }
            }
        }

        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Leaves out the contact details and address, so logging a facility shows only its
            // names and ids.
            return $"ID: {FacilityTORMETROId} InternationalName: {InternationalName} " +
                   $"ShortName: {InternationalShortName} " +
                   $"Organisation: {OrganisationTORMETROId} Parent facility: {ParentFacilityTORMETROId}";
        }
    }
}
