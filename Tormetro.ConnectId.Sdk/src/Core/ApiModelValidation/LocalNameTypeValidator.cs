/*
 * Requires a non-blank Name and Language, then matches Language case-sensitively against the
 * resolver's ISO6392LanguageCode values; because the blank check runs first, an empty Language
 * reports "cannot be null or empty".
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

    internal static class LocalNameTypeValidator
    {
        public static void Validate(LocalNameType localName, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(localName);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => localName.Name, () => localName.Language);
            ApiModelValidator.MatchesSchemaEnumValue<ISO6392LanguageCode>(() => localName.Language, xsdSchemaValuesResolver);
        }
    }
}
