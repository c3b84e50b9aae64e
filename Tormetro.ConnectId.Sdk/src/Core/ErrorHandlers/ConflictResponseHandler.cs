/*
 * Throws TormetroConflictException with the service's own message when a 409 response body is a
 * ConflictResponseType. Other statuses or body types return without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Net;

    using Api.Models;

    using Microsoft.Rest;

    internal class ConflictResponseHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            var body = operationResponse.Body as ConflictResponseType;
            if (operationResponse.Response.StatusCode == HttpStatusCode.Conflict && body != null)
            {
                throw new TormetroConflictException(body.Message, body, operationResponse);
            }
        }
    }
}
