/*
 * Turns a 400 response whose body is a BadRequestResponseType into an InvalidClientDataException
 * carrying a formatted message, the body and the response. Any other status or body type returns
 * without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Linq;
    using System.Net;

    using Api.Models;

    using Microsoft.Rest;

    internal class BadRequestHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            var body = operationResponse.Body as BadRequestResponseType;
            if (operationResponse.Response.StatusCode == HttpStatusCode.BadRequest && body != null)
            {
                throw new InvalidClientDataException(FormatMessage(body), body, operationResponse);
            }
        }

        private static string FormatMessage(BadRequestResponseType body)
        {
            var message = $"The service responded with status code 400. {body.Message}";
            if (body.Details != null && body.Details.Any())
            {
                // Doubled braces are literal braces, so Details {Name: required, Age: invalid}
                // give ": { Name: required; Age: invalid }" after the service message.
                message += $": {{ {string.Join("; ", body.Details.Select(x => x.Key + ": " + x.Value))} }}";
            }
            return message;
        }
    }
}
