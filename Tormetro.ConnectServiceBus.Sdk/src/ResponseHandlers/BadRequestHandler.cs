/*
 * Turns a 400 response whose body is a BadRequestResponseType into an InvalidClientDataException.
 * Its message is built from the body's message and its details.
 */
using System.Linq;
using System.Net;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class BadRequestHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.BadRequest)
            {
                return;
            }

            // A 400 response carrying any other body type returns here, leaving it to later
            // handlers or the generic fallback.
            if (!(operationResponse.Body is BadRequestResponseType body))
            {
                return;
            }

            throw new InvalidClientDataException(FormatMessage(body), body, operationResponse);
        }

        private static string FormatMessage(BadRequestResponseType body)
        {
            var message = @"The service responded with status code 400. " + body.Message;

            if (body.Details != null && body.Details.Any())
            {
                // For message "Invalid" with details a=1 and b=2, the result is "The service
                // responded with status code 400. Invalid: { a: 1; b: 2 }".
                message += @": { " + string.Join(@"; ", body.Details.Select(
                    x => $@"{x.Key}: {x.Value}")) + @" }";
            }

            return message;
        }
    }
}
