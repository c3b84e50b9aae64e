/*
 * Checks a local organisation: required names, identifiers, enum and schema values, its address
 * and optional contact details, logo, lists and compliance manager. The resolver passed in is
 * threaded through to the language, country, address, national identifier and local name checks.
 * Fields checked with PropertyNotNull or the plain helpers are required, while the IfNotNull and
 * AllIfNotNull forms cover the optional fields.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class OrganisationLocalTypeValidator
    {
        public static void Validate(OrganisationLocalType organisation, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(organisation);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => organisation.InternationalName,
                () => organisation.LocalName);

            ApiModelValidator.IfNotNull(
                () => organisation.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            ApiModelValidator.IfNotNull(
                () => organisation.ParentOrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // Status is matched on its XmlEnum values, as the true shows, while
            // ClubTrainingCategory below passes false and matches by name.
            ApiModelValidator.MatchesEnumValue<Status>(
                () => organisation.Status, true);

            ApiModelValidator.MatchesSchemaEnumValue<ISO6392LanguageCode>(
                () => organisation.LocalLanguage, xsdSchemaValuesResolver);

            ApiModelValidator.MatchesSchemaEnumValue<ISO3166CountryCode>(
                () => organisation.LocalCountry, xsdSchemaValuesResolver);

            // OrganisationNature goes through OneOf directly with the shared list of valid values,
            // rather than through OrganisationNatureValidator.Validate.
            ApiModelValidator.OneOf(
                () => organisation.OrganisationNature,
                OrganisationNatureValidator.OrganisationNatureValidValues);

            // OfficialAddress is required and gets the same resolver, so its nested schema checks
            // use the same values.
            ApiModelValidator.PropertyNotNull(
                () => organisation.OfficialAddress,
                address => AddressTypeValidator.Validate(address, xsdSchemaValuesResolver));

            ApiModelValidator.IfNotNull(
                () => organisation.WebAddress,
                WebAddressValidator.Validate);

            ApiModelValidator.IfNotNull(
                () => organisation.Email,
                EmailValidator.Validate);

            ApiModelValidator.IfNotNull(
                () => organisation.Logo,
                PictureTypeValidator.Validate);

            // Each national identifier and local organisation name is checked with the resolver,
            // and only when its list is present.
            ApiModelValidator.AllIfNotNull(
                () => organisation.NationalIdentifier,
                identifier => NationalIdentifierTypeValidator.Validate(identifier, xsdSchemaValuesResolver));

            ApiModelValidator.AllIfNotNull(
                () => organisation.LocalOrganisationName,
                name => LocalNameTypeValidator.Validate(name, xsdSchemaValuesResolver));

            ApiModelValidator.AllIfNotNull(
                () => organisation.SupportedDiscipline,
                SupportedDisciplineTypeValidator.Validate);

            ApiModelValidator.MatchesEnumValueIfNotNull<ClubTrainingCategory>(
                () => organisation.ClubTrainingCategory, false);

            ApiModelValidator.IfNotNull(
                () => organisation.ComplianceAndPaymentManager,
                ComplianceAndPaymentManagerTypeValidator.Validate);
        }
    }
}
