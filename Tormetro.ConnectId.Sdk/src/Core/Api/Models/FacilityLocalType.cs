/*
 * Models a facility record as flat string fields plus a nested AddressType, a list of
 * LocalNameType names and a list of FieldType entries, all mapped to camelCase JSON names by
 * Newtonsoft.Json attributes. The parameterless constructor leaves every member null. The full
 * constructor copies its arguments without any checks, so even its required values can arrive as
 * null and stay null. ToJsonString gives the full serialized form through the shared Serializer
 * helper, while ToString gives only a short summary of IDs and names for logging or display.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class FacilityLocalType
    {
        /// <summary>
        /// Initializes a new instance of the FacilityLocalType class.
        /// </summary>
        public FacilityLocalType()
        {
		}

        /// <summary>
        /// Initializes a new instance of the FacilityLocalType class.
        /// </summary>
        public FacilityLocalType
            (
            string status,
            string localName,
            string localLanguage,
            string localCountry,
            string organisationTORMETROId,
            AddressType officialAddress,
            string facilityTORMETROId = default(string),
            string internationalName = default(string),
            string internationalShortName = default(string),
            string localShortName = default(string),
            string localSystemMAId = default(string),
            string parentFacilityTORMETROId = default(string),
            IList<LocalNameType> localFacilityName = default(IList<LocalNameType>),
            IList<FieldType> field = default(IList<FieldType>),
            string webAddress = default(string),
            string email = default(string),
            string phone = default(string),
            string fax = default(string)
            )
        {
            // The first six constructor parameters are required (status, localName, localLanguage,
            // localCountry, organisationTORMETROId, officialAddress). The rest are optional, so
            // positional argument order differs from the property order.
            FacilityTORMETROId = facilityTORMETROId;
            // Each argument is stored as given. The address and the two lists are reference types,
            // so this object shares them with the caller, and later changes to a passed list show
            // up here.
            Status = status;
            InternationalName = internationalName;
            InternationalShortName = internationalShortName;
            LocalName = localName;
            LocalShortName = localShortName;
            LocalSystemMAId = localSystemMAId;
            LocalLanguage = localLanguage;
            LocalCountry = localCountry;
            OrganisationTORMETROId = organisationTORMETROId;
            ParentFacilityTORMETROId = parentFacilityTORMETROId;
            LocalFacilityName = localFacilityName;
            Field = field;
            OfficialAddress = officialAddress;
            WebAddress = webAddress;
            Email = email;
            Phone = phone;
            Fax = fax;
        }

        /// <summary>
        /// Optional in the constructor and null unless supplied, so a facility built before it has
        /// an ID serializes with no ID value.
        /// </summary>
        [JsonProperty(PropertyName = "facilityTORMETROId")]
        public string FacilityTORMETROId { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "internationalName")]
        public string InternationalName { get; set; }

        [JsonProperty(PropertyName = "internationalShortName")]
        public string InternationalShortName { get; set; }

        [JsonProperty(PropertyName = "localName")]
        public string LocalName { get; set; }

        [JsonProperty(PropertyName = "localShortName")]
        public string LocalShortName { get; set; }

        [JsonProperty(PropertyName = "localSystemMAId")]
        public string LocalSystemMAId { get; set; }

        [JsonProperty(PropertyName = "localLanguage")]
        public string LocalLanguage { get; set; }

        [JsonProperty(PropertyName = "localCountry")]
        public string LocalCountry { get; set; }

        [JsonProperty(PropertyName = "organisationTORMETROId")]
        public string OrganisationTORMETROId { get; set; }

        /// <summary>
        /// Links this facility to a parent facility by its TORMETRO ID.
        /// </summary>
        [JsonProperty(PropertyName = "parentFacilityTORMETROId")]
        public string ParentFacilityTORMETROId { get; set; }

        /// <summary>
        /// Stays null when not supplied, because neither constructor replaces a missing list with
        /// an empty one. Code that iterates LocalFacilityName or Field must check for null first.
        /// </summary>
        [JsonProperty(PropertyName = "localFacilityName")]
        public IList<LocalNameType> LocalFacilityName { get; set; }

        /// <summary>
        /// Each FieldType carries its own OrderNumber, but this list keeps whatever order the
        /// caller or the deserializer produced and is never sorted here.
        /// </summary>
        [JsonProperty(PropertyName = "field")]
        public IList<FieldType> Field { get; set; }

        /// <summary>
        /// Nested AddressType written as an object under officialAddress. It is one of the
        /// constructor's required arguments, but it is still not checked for null.
        /// </summary>
        [JsonProperty(PropertyName = "officialAddress")]
        public AddressType OfficialAddress { get; set; }

        [JsonProperty(PropertyName = "webAddress")]
        public string WebAddress { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Converts this object to a JSON string.
        /// </summary>
        public string ToJsonString()
        {
            // Delegates to Serializer.ToJson, the same helper the other models use, so formatting
            // and null handling are decided there rather than in this class.
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Covers only the facility ID, the international name and short name, the organisation
            // ID and the parent ID. Local names, address, fields and contact details are left out,
            // and null values print as empty text.
            return "ID: " + FacilityTORMETROId + " InternationalName: " + InternationalName + 
                " ShortName: " + InternationalShortName + "Organisation: " + OrganisationTORMETROId +
                " Parent facility: " + ParentFacilityTORMETROId;
        }
    }
}
