/*
 * Person form of the merged-entity handler. It builds TormetroPersonMergedException from the
 * requested person and the ID that person was merged into.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using Api.Models;

    using Microsoft.Rest;

    internal class PersonMergedExceptionHandler : EntityMergedExceptionHandler<PersonType, TormetroPersonMergedException>
    {
        protected override TormetroPersonMergedException CreateEntityMergedException(
            PersonType requestedEntity,
            string primaryEntityId,
            IHttpOperationResponse<object> operationResponse)
        {
            // Casting the status prints its number, so a Moved response reads "status code 301"
            // before the ID taken from the header.
            var message = $"The service responded with a status code {(int)operationResponse.Response.StatusCode}. The requested person has been merged into {primaryEntityId}.";
            return new TormetroPersonMergedException(primaryEntityId, requestedEntity, message, operationResponse);
        }
    }
}
