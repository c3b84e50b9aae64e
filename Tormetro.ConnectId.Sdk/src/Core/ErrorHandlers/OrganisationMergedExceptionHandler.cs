/*
 * Organisation form of the merged-entity handler. It builds TormetroOrganisationMergedException
 * from the requested organisation and the ID it was merged into.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using Api.Models;

    using Microsoft.Rest;

    internal class OrganisationMergedExceptionHandler : EntityMergedExceptionHandler<OrganisationLocalType, TormetroOrganisationMergedException>
    {
        protected override TormetroOrganisationMergedException CreateEntityMergedException(
            OrganisationLocalType requestedEntity,
            string primaryEntityId,
            IHttpOperationResponse<object> operationResponse)
        {
            // The status is cast to its number, so a Moved response reads "status code 301",
            // followed by the ID taken from the X-Merged-Into header.
            var message = $"The service responded with a status code {(int)operationResponse.Response.StatusCode}. The requested organisation has been merged into {primaryEntityId}.";
            return new TormetroOrganisationMergedException(primaryEntityId, requestedEntity, message, operationResponse);
        }
    }
}
