/*
 * Maps a 401 response to UnauthorizedException. For any other status it returns, so later handlers
 * and the generic fallback still run.
 */
using System.Net;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class UnauthorizedRequestHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return;
            }

            throw new UnauthorizedException(@"Request was unauthorized", operationResponse);
        }
    }
}
