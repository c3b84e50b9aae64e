/*
 * Validates an address. The address must be non-null, and Town and Address must hold
 * non-whitespace text. Country must match a value of the ISO 3166 country code schema enumeration,
 * which the resolver passed in supplies.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Api.Models;
    using Exceptions;
    using XmlParser.DataStandard;

    using static ApiModelValidator;

    internal static class AddressTypeValidator
    {
        public static void Validate(AddressType address, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            NotNull(address);
            StringPropertiesNotNullOrWhitespace(() => address.Town, () => address.Address);
            MatchesSchemaEnumValue<ISO3166CountryCode>(() => address.Country, xsdSchemaValuesResolver);
        }
    }
}
