using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a search address; the country is optional but must be a schema country code when
    /// given.
    /// </summary>
    internal static class SearchAddressTypeValidator
    {
        public static void Validate(SearchAddressType searchAddress, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(searchAddress);

            ApiModelValidator.MatchesSchemaEnumValueIfNotNull<ISO3166CountryCode>(() => searchAddress.Country, xsdSchemaValuesResolver);
        }
    }
}
