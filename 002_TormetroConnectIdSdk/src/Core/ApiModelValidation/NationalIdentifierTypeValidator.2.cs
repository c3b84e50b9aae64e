using System.Linq.Expressions;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a national identifier; the country code is resolved against schema values rather than
    /// a compiled enum.
    /// </summary>
    internal static class NationalIdentifierTypeValidator
    {
        public static void Validate(NationalIdentifierType identifier, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(identifier);

            // Whitespace-only identifiers are rejected as well as null and empty ones.
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => identifier.Identifier);

            ApiModelValidator.MatchesSchemaEnumValue<ISO3166CountryCode>(() => identifier.Country, xsdSchemaValuesResolver);
            ApiModelValidator.MatchesEnumValue<NationalIdentifierNature>(() => identifier.NationalIdentifierNature, false);
        }
    }
}
