/*
 * Maps every 410 Gone response to TormetroEntityDeletedException with a fixed message, whatever
 * the body holds. Other statuses return without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Net;

    using Microsoft.Rest;

    internal class EntityDeletedExceptionHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode == HttpStatusCode.Gone)
            {
                throw new TormetroEntityDeletedException("The service responded with a status code 410. The entity was deleted.", operationResponse);
            }
        }
    }
}
