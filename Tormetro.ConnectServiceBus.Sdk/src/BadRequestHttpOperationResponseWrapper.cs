namespace Tormetro.ConnectServiceBus.Sdk
{
    using Microsoft.Rest;
    using Api.Models;

    /// <summary>
    /// Wraps a BadRequestResponseType operation response for an operation so
    /// that it returns the object on success for and does not throw an exception
    /// when the operation is marked as returning null on non-success results, as
    /// OperationResponse&lt;T&gt; does.
    /// </summary>
    /// <typeparam name="T">The type of the response body, restricted to a class type.</typeparam>
    class BadRequestHttpOperationResponseWrapper<T> : IHttpOperationResponse<T>
        where T : class
    {
        /// <summary>
        /// Every member reads through to this response, so the wrapper holds no state of its own.
        /// </summary>
        readonly Microsoft.Rest.IHttpOperationResponse<BadRequestResponseType> operationResponse;

        public BadRequestHttpOperationResponseWrapper(Microsoft.Rest.IHttpOperationResponse<BadRequestResponseType> operationResponse)
        {
            this.operationResponse = operationResponse;
        }

        /// <summary>
        /// Gets or sets request object.
        /// </summary>
        public System.Net.Http.HttpRequestMessage Request
        {
            get
            {
                return this.operationResponse.Request;
            }

            set
            {
                // The wrapper is read-only; assigning any property throws rather than changing the
                // inner response.
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Gets or sets response object.
        /// </summary>
        public System.Net.Http.HttpResponseMessage Response
        {
            get
            {
                return this.operationResponse.Response;
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Gets or sets body object.
        /// </summary>
        public T Body
        {
            get
            {
                // The "as" cast yields null when the body is absent or is not a T, so callers get
                // null instead of an exception.
                return this.operationResponse.Body as T;
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }
    }
}
