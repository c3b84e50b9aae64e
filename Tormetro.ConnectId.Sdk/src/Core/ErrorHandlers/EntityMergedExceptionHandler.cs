/*
 * Base for handlers of 301 Moved responses that report a merged entity. When the body is a TEntity
 * and the X-Merged-Into header is present, Handle throws the exception a subclass builds from the
 * body and the header's primary entity ID. Without a matching body or the header, the response is
 * left alone.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Net;

    using Microsoft.Rest;

    internal abstract class EntityMergedExceptionHandler<TEntity, TException> : IErrorResponseHandler
        where TEntity : class
        where TException : TormetroEntityMergedException<TEntity>
    {
        public const string MergedIntoHeaderName = "X-Merged-Into";

        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode == HttpStatusCode.Moved)
            {
                var body = operationResponse.Body as TEntity;
                if (body != null && operationResponse.TryGetHeaderValue(MergedIntoHeaderName, out string primaryEntityId))
                {
                    throw this.CreateEntityMergedException(body, primaryEntityId, operationResponse);
                }
            }
        }

        /// <summary>
        /// Subclasses only build the exception; Handle decides when to throw it.
        /// </summary>
        protected abstract TException CreateEntityMergedException(
            TEntity requestedEntity, 
            string primaryEntityId, 
            IHttpOperationResponse<object> operationResponse);
    }
}
