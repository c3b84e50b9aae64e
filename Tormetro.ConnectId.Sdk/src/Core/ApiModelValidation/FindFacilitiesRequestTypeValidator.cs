/*
 * Validates a facility search request: NumberOfResults, when set, must lie between 1 and 50
 * inclusive, and the organisation ID, parent facility ID and address are checked only when
 * present.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class FindFacilitiesRequestTypeValidator
    {
        /// <summary>
        /// Inclusive search-size limits, so 1 and 50 pass while 0 and 51 fail.
        /// </summary>
        internal const int FacilitySearchResultsLowerBoundary = 1;
        internal const int FacilitySearchResultsUpperBoundary = 50;

        public static void Validate(FindFacilitiesRequestType request, XsdSchemaValuesResolver xsdSchemaValuesResolver)
        {
            ApiModelValidator.NotNull(request);
            ApiModelValidator.GreaterOrEqualIfNotNull(() => request.NumberOfResults, FacilitySearchResultsLowerBoundary);
            ApiModelValidator.LessOrEqualIfNotNull(() => request.NumberOfResults, FacilitySearchResultsUpperBoundary);
            ApiModelValidator.IfNotNull(() => request.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.IfNotNull(() => request.ParentFacilityTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.IfNotNull(() => request.OfficialAddress, address => SearchAddressTypeValidator.Validate(address, xsdSchemaValuesResolver));
        }
    }
}
