namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using Tormetro.ConnectId.Sdk.Core.IdDirectory;

    /// <summary>
    /// Adapter for name hashing, which exists only as a long-running operation, so every call goes
    /// through the async caller.
    /// </summary>
    public class HashAsyncAdapter : IHash
    {
        private readonly IHashAsync hashAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        /// <summary>
        /// Unlike the other adapters there is no plain client here, because hashing has no
        /// single-request form.
        /// </summary>
        public HashAsyncAdapter(IHashAsync hashAsync, AsyncApiCaller asyncApiCaller)
        {
            this.hashAsyncOperations = hashAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        /// <summary>
        /// Compute hashes for person name fields
        /// </summary>
        /// <param name='lastName'>
        /// Last name of the person
        /// </param>
        /// <param name='firstName'>
        /// First name of the person
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> ComputeByRequestWithHttpMessagesAsync(string lastName, string firstName = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The start call sends the names and the finish call fetches the computed hashes by
            // operation id; firstName may be null and is forwarded as given.
            return await this.asyncApiCaller
                .Call(
                  () => this.hashAsyncOperations.ComputeByRequestWithHttpMessagesAsync(lastName, firstName, customHeaders, cancellationToken),
                  (x) => this.hashAsyncOperations.ComputeByOperationidWithHttpMessagesAsync(x, customHeaders, cancellationToken))
                .ConfigureAwait(false);
        }
    }
}
