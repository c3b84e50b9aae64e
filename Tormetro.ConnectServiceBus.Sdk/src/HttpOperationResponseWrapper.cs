using System;
using System.Net.Http;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// This is a wrapper around the Http Operation Response. When methods returns "async" with
    /// a operation response, this wrapper is used to hide this and provide a generic interface
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class HttpOperationResponseWrapper<T> : IHttpOperationResponse<T> where T : class
    {
        /// <summary>
        /// Adapts an untyped response to IHttpOperationResponse&lt;T&gt;; it is read-only and every
        /// setter throws.
        /// </summary>
        private readonly IHttpOperationResponse<object> operationResponse;

        public HttpOperationResponseWrapper(IHttpOperationResponse<object> operationResponse)
        {
            this.operationResponse = operationResponse;
        }

        public HttpRequestMessage Request
        {
            get => operationResponse.Request;
            set => throw new NotSupportedException();
        }

        public HttpResponseMessage Response
        {
            get => operationResponse.Response;
            set => throw new NotSupportedException();
        }

        public T Body
        {
            // Uses "as", so a body of another type yields null instead of throwing.
            get => operationResponse.Body as T;
            set => throw new NotSupportedException();
        }
    }
}
