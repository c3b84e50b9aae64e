/*
 * Validates a GetAllOrganisationsRequestType: the request itself, its OrganisationId via
 * TormetroIdValidator, and its BatchSize against the bounds below.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using System;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class GetAllOrganisationsRequestTypeValidator
    {
        /// <summary>
        /// BatchSize is checked against 1000 as the lower bound and 10000 as the upper bound.
        /// </summary>
        internal const Int32 OrganisationBatchSizeLowerBoundary = 1000;
        internal const Int32 OrganisationBatchSizeUpperBoundary = 10000;

        public static void Validate(GetAllOrganisationsRequestType request)
        {
            // The request is checked first, before the later lambdas read its properties.
            ApiModelValidator.NotNull(request);
            ApiModelValidator.PropertyNotNull(() => request.OrganisationId, TormetroIdValidator.Validate);
            ApiModelValidator.GreaterOrEqualIfNotNull(() => request.BatchSize, OrganisationBatchSizeLowerBoundary);
            ApiModelValidator.LessOrEqualIfNotNull(() => request.BatchSize, OrganisationBatchSizeUpperBoundary);
        }
    }
}
