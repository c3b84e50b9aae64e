/*
 * Checks a national identifier. Identifier must not be blank, Country must be an ISO 3166 value
 * from the resolver, and NationalIdentifierNature must match an enum name.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class NationalIdentifierTypeValidator
    {
        public static void Validate(NationalIdentifierType identifier, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(identifier);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => identifier.Identifier);

            ApiModelValidator.MatchesSchemaEnumValue<ISO3166CountryCode>(
                () => identifier.Country, xsdSchemaValuesResolver);

            // Passing false matches NationalIdentifierNature against enum names rather than
            // XmlEnum values.
            ApiModelValidator.MatchesEnumValue<NationalIdentifierNature>(
                () => identifier.NationalIdentifierNature, false);
        }
    }
}
