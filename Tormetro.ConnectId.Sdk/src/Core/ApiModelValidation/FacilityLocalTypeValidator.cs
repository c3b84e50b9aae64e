/*
 * Validates a facility and its fields: required names and IDs, enum-backed strings, and the nested
 * address, local names and fields. Checks run in the order written and stop at the first failure,
 * so a blank LocalName is reported before any ID or enum problem. The XSD resolver supplies the
 * allowed language and country codes and is also passed down to the address and local-name
 * validators.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

    internal static class FacilityLocalTypeValidator
    {
        public static void Validate(FacilityLocalType facility, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(facility);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => facility.LocalName, () => facility.InternationalName);
            ApiModelValidator.IfNotNull(() => facility.FacilityTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.IfNotNull(() => facility.ParentFacilityTORMETROId, TormetroIdValidator.Validate);
            // Status is matched against XmlEnum names ignoring case, while the schema lists below
            // are matched case-sensitively.
            ApiModelValidator.MatchesEnumValue<Status>(() => facility.Status);
            ApiModelValidator.MatchesSchemaEnumValue<ISO6392LanguageCode>(() => facility.LocalLanguage, xsdSchemaValuesResolver);
            ApiModelValidator.MatchesSchemaEnumValue<ISO3166CountryCode>(() => facility.LocalCountry, xsdSchemaValuesResolver);
            ApiModelValidator.PropertyNotNull(() => facility.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.PropertyNotNull(() => facility.OfficialAddress, address => AddressTypeValidator.Validate(address, xsdSchemaValuesResolver));
            
            ApiModelValidator.AllIfNotNull(() => facility.LocalFacilityName, name => LocalNameTypeValidator.Validate(name, xsdSchemaValuesResolver));
            ApiModelValidator.AllIfNotNull(() => facility.Field, FieldTypeValidator.Validate);
        }
    }

    internal static class FieldTypeValidator
    {
        /// <summary>
        /// Matched ignoring case, so "Grass" and "Hard Pitch" also pass.
        /// </summary>
        public static string[] GroundNatureValidValues = new[] {"grass", "turf2star", "turf1star", "turf", "hard pitch", "unknown"};

        public static void Validate(FieldType field)
        {
            ApiModelValidator.NotNull(field);
            // Both bounds are inclusive: an OrderNumber of 1 and a Capacity of 0 pass, while an
            // OrderNumber of 0 or a Capacity of -1 fails.
            ApiModelValidator.GreaterOrEqual(() => field.OrderNumber, 1);
            ApiModelValidator.GreaterOrEqual(() => field.Capacity, 0);
            ApiModelValidator.MatchesEnumValue<Discipline>(() => field.Discipline, useXmlEnumAttributeValues: false);
            ApiModelValidator.OneOf(() => field.GroundNature, GroundNatureValidValues, canBeNull: false, ignoreCase: true);
        }
    }
}
