/*
 * Throws TooManyRequestsException only when every condition holds: the body is a
 * TooManyRequestsResponseType whose own StatusCode is 429, and a retry-after header parses as an
 * integer. The status is read from the body, not the HTTP response.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using Api.Models;

    using Microsoft.Rest;

    internal class TooManyRequestsHandler : IErrorResponseHandler
    {
        internal const string RetryAfterHeaderName = "retry-after";

        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            TooManyRequestsResponseType body = operationResponse.Body as TooManyRequestsResponseType;
            // A header "30" gives 30; a missing or non-numeric header, such as an HTTP date,
            // leaves the response unhandled.
            if (body != null && 
                body.StatusCode == 429
                && operationResponse.TryGetHeaderValue(RetryAfterHeaderName, out string stringRetryAfter)
                && int.TryParse(stringRetryAfter, out int retryAfter))
            {
                throw new TooManyRequestsException(body.Message, retryAfter, operationResponse);
            }
        }
    }
}
