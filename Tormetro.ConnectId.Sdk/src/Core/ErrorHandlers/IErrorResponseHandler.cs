namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using Microsoft.Rest;

    /// <summary>
    /// Looks at a server reply and throws the matching exception; returns when the reply is not
    /// its case.
    /// </summary>
    internal interface IErrorResponseHandler
    {
        void Handle(IHttpOperationResponse<object> operationResponse);
    }
}
