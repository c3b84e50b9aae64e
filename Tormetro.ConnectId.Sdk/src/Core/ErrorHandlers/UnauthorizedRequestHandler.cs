/*
 * Throws UnauthorizedException for every 401 response, regardless of its body. Other statuses
 * return without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Net;
    using Tormetro.ConnectServiceBus.Sdk;
    using Microsoft.Rest;

    public class UnauthorizedRequestHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return;
            }

            throw new UnauthorizedException("Request was unauthorized", operationResponse);
        }
    }
}
