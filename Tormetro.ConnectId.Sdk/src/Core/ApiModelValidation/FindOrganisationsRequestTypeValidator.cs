/*
 * Validates an organisation search request in which every filter is optional: NumberOfResults must
 * lie between 1 and 5000 when set, and the parent ID, organisation nature and address are checked
 * only when present.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class FindOrganisationsRequestTypeValidator
    {
        internal const int OrganisationSearchResultsLowerBoundary = 1;
        internal const int OrganisationSearchResultsUpperBoundary = 5000;

        public static void Validate(FindOrganisationsRequestType findOrganisationsRequestType, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(findOrganisationsRequestType);
            // The upper bound is tested first, so 6000 fails against the 5000 limit and 0 against
            // the lower one; null skips both checks.
            ApiModelValidator.LessOrEqualIfNotNull(() => findOrganisationsRequestType.NumberOfResults, OrganisationSearchResultsUpperBoundary);
            ApiModelValidator.GreaterOrEqualIfNotNull(() => findOrganisationsRequestType.NumberOfResults, OrganisationSearchResultsLowerBoundary);
            ApiModelValidator.IfNotNull(() => findOrganisationsRequestType.ParentOrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.IfNotNull(() => findOrganisationsRequestType.OrganisationNature, OrganisationNatureValidator.Validate);
            ApiModelValidator.IfNotNull(() => findOrganisationsRequestType.OfficialAddress, address => SearchAddressTypeValidator.Validate(address, xsdSchemaValuesResolver));
        }
    }
}
