/*
 * Maps a 404 response to QueueNotFoundException. For every other status it returns, letting later
 * handlers and the generic fallback run.
 */
using System.Net;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class QueueNotFoundResponseHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.NotFound)
            {
                return;
            }

            throw new QueueNotFoundException(@"Queue not found", operationResponse);
        }
    }
}
