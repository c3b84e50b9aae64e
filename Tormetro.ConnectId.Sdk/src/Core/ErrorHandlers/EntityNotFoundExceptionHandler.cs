/*
 * Maps every 404 response to TormetroEntityNotFoundException with a fixed message, whatever the
 * body holds. Other statuses return without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Net;

    using Microsoft.Rest;

    internal class EntityNotFoundExceptionHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new TormetroEntityNotFoundException("The service responded with a status code 404. The entity was not found.", operationResponse);
            }
        }
    }
}
