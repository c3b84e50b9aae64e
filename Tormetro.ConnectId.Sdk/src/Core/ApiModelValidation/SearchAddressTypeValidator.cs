/*
 * Checks a search address: Country is its only checked field, using the IfNotNull form against
 * schema values from the resolver.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class SearchAddressTypeValidator
    {
        public static void Validate(SearchAddressType searchAddress, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(searchAddress);
            ApiModelValidator.MatchesSchemaEnumValueIfNotNull<ISO3166CountryCode>(
                () => searchAddress.Country, xsdSchemaValuesResolver);
        }
    }
}
