/*
 * Internal contract taking an HTTP operation response with an untyped object body, returning
 * nothing.
 */
namespace Tormetro.ConnectServiceBus.Sdk.ResponseHandlers
{
    using Microsoft.Rest;

    internal interface IErrorResponseHandler
    {
        void Handle(IHttpOperationResponse<object> operationResponse);
    }
}
