/*
 * Maps a 404 response to DataNotFoundException. Any other status returns without effect, so later
 * handlers can still inspect the response.
 */
using System.Net;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class DataNotFoundRequestHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.NotFound)
            {
                return;
            }

            throw new DataNotFoundException(@"Data has not been found", operationResponse);
        }
    }
}
