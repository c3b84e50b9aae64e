using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a local organisation; names, status, language, country, nature and official address
    /// are required, and the rest is checked only when present.
    /// </summary>
    internal static class OrganisationLocalTypeValidator
    {
        public static void Validate(OrganisationLocalType organisation, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(organisation);

            // Both the international and the local name must be non-blank.
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => organisation.InternationalName, () => organisation.LocalName);

            // Both organisation ids are optional, but a present one must be a valid id.
            ApiModelValidator.IfNotNull(() => organisation.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.IfNotNull(() => organisation.ParentOrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.MatchesEnumValue<Status>(() => organisation.Status, true);
            // Language and country are matched against values from the schema resolver, so the
            // resolver must be non-null here.
            ApiModelValidator.MatchesSchemaEnumValue<ISO6392LanguageCode>(() => organisation.LocalLanguage, xsdSchemaValuesResolver);
            ApiModelValidator.MatchesSchemaEnumValue<ISO3166CountryCode>(() => organisation.LocalCountry, xsdSchemaValuesResolver);
            // Uses the same value list as the nature validator, so adding a nature there also
            // allows it here.
            ApiModelValidator.OneOf(() => organisation.OrganisationNature, OrganisationNatureValidator.OrganisationNatureValidValues, false, true);
            // The official address is required and is validated with the same resolver as the
            // other schema codes.
            ApiModelValidator.PropertyNotNull(() => organisation.OfficialAddress, address => AddressTypeValidator.Validate(address, xsdSchemaValuesResolver));
            ApiModelValidator.IfNotNull(() => organisation.WebAddress, WebAddressValidator.Validate);
            ApiModelValidator.IfNotNull(() => organisation.Email, EmailValidator.Validate);
            ApiModelValidator.IfNotNull(() => organisation.Logo, PictureTypeValidator.Validate);
            // Collections are optional; when present, every element must pass, and the first bad
            // element stops validation.
            ApiModelValidator.AllIfNotNull(() => organisation.NationalIdentifier,
                identifier => NationalIdentifierTypeValidator.Validate(identifier, xsdSchemaValuesResolver));
            ApiModelValidator.AllIfNotNull(() => organisation.LocalOrganisationName,
                name => LocalNameTypeValidator.Validate(name, xsdSchemaValuesResolver));
            ApiModelValidator.AllIfNotNull(() => organisation.SupportedDiscipline,
                SupportedDisciplineTypeValidator.Validate);
            ApiModelValidator.MatchesEnumValueIfNotNull<ClubTrainingCategory>(() => organisation.ClubTrainingCategory, false);
            ApiModelValidator.IfNotNull(() => organisation.ComplianceAndPaymentManager,
                ComplianceAndPaymentManagerTypeValidator.Validate);
        }
    }
}
