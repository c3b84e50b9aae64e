/*
 * Maps a 409 Conflict response to QueueExistsException; any other status returns untouched, so the
 * next handler in line still runs.
 */
using System.Net;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class QueueAlreadyExistsResponseHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.Conflict)
            {
                return;
            }

            throw new QueueExistsException(@"Queue already exists", operationResponse);
        }
    }
}
