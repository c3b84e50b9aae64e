/*
 * Interprets a REST operation response. If the status matches the expected one, it returns the
 * typed body; otherwise it runs error handlers that throw specific exceptions. ExtractResult first
 * tries the built-in handlers for 400, 401 and 429, then any extra handlers passed for that call.
 * If none throws, it reads the raw content and throws TormetroConnectServiceBusException.
 * ProcessResult reuses this path for calls with no result, through the private Void marker type.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.ResponseHandlers;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    public class ServiceBusResponseHandler
    {
        private readonly System.Collections.Generic.List<IErrorResponseHandler> knownHandlers = new System.Collections.Generic.List<IErrorResponseHandler>();

        internal ServiceBusResponseHandler()
        {
            knownHandlers.Add(new BadRequestHandler());
            knownHandlers.Add(new UnauthorizedRequestHandler());
            knownHandlers.Add(new TooManyRequestsHandler());
        }

        internal Task ProcessResult(
            HttpStatusCode successStatusCode,
            IHttpOperationResponse<object> operationResponse,
            params IErrorResponseHandler[] responseHandlers)
        {
            return ExtractResult<Void>(successStatusCode, operationResponse, responseHandlers);
        }

        internal async Task<T> ExtractResult<T>(
            HttpStatusCode expectedStatusCode,
            IHttpOperationResponse<object> operationResponse,
            params IErrorResponseHandler[] additionalErrorResponseHandlers)
        {
            var body = operationResponse.Body;
            var statusCode = operationResponse.Response.StatusCode;
            if (statusCode == expectedStatusCode)
            {
                if (typeof(T) == typeof(Void))
                {
                    return default(T);
                }

                // An expected status whose body is of the wrong type is not returned. It falls
                // through to the error handlers and then the generic exception.
                if (body is T response)
                {
                    return response;
                }
            }

            // Union drops duplicate handler instances and keeps the built-in ones first. Each
            // handler either throws or returns, so the first one that matches decides the
            // exception.
            foreach (var handler in knownHandlers.Union(additionalErrorResponseHandlers))
            {
                handler.Handle(operationResponse);
            }

            var message = await operationResponse.Response.Content.ReadAsStringAsync().ConfigureAwait(false);

            throw new TormetroConnectServiceBusException(FormatGenericExceptionMessage(statusCode, message), operationResponse);
        }

        protected static string FormatGenericExceptionMessage(HttpStatusCode code, string message)
        {
            return $"Server response with status code {code}: {message}";
        }

        private class Void
        {
        }
    }
}
