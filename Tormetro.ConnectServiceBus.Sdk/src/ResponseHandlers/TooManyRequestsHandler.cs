/*
 * Throws TooManyRequestsException carrying the retry delay in seconds, but only when all of its
 * conditions hold. The body must be a TooManyRequestsResponseType reporting 429, and a retry-after
 * header must parse as an integer.
 */
using System.Linq;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    internal class TooManyRequestsHandler : IErrorResponseHandler
    {
        internal const string RetryAfterHeaderName = @"retry-after";

        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            // The status is read from the body, not from the HTTP response. If any condition
            // fails, such as retry-after given as a date, nothing is thrown and generic handling
            // applies.
            if (operationResponse.Body is TooManyRequestsResponseType body &&
                body.StatusCode == 429 &&
                TryGetHeaderValue(operationResponse, RetryAfterHeaderName, out var headerValue) &&
                int.TryParse(headerValue, out var seconds))
            {
                throw new TooManyRequestsException(body.Message, seconds, operationResponse);
            }
        }

        private static bool TryGetHeaderValue(
            IHttpOperationResponse response,
            string headerName,
            out string value)
        {
            value = null;

            // HttpHeaders.TryGetValues matches names case-insensitively. When the header holds
            // several values, only the first is used.
            if (response.Response.Headers.TryGetValues(headerName, out var values))
            {
                value = values.FirstOrDefault();
                return true;
            }

            return false;
        }
    }
}
