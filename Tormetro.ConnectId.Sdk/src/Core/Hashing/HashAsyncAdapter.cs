/*
 * Presents the hash service's two-step long-running call as one IHash method. The request starts
 * the operation, and AsyncApiCaller then polls with the returned operation id until a response
 * other than Accepted arrives or its timeout ends.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.IdDirectory;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.Hashing
{
    internal class HashAsyncAdapter : IHash
    {
        private readonly IHashAsync hashAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        public HashAsyncAdapter(IHashAsync hashAsync, AsyncApiCaller asyncApiCaller)
        {
            hashAsyncOperations = hashAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        public Task<HttpOperationResponse<object>> ComputeByRequestWithHttpMessagesAsync(string lastName, string firstName = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // The first lambda starts the work once. The second is called with the operation id on
            // every poll, reusing the same headers and cancellation token.
            return asyncApiCaller.Call(
                () => { return hashAsyncOperations.ComputeByRequestWithHttpMessagesAsync(lastName, firstName, customHeaders, cancellationToken); },
                (x) => { return hashAsyncOperations.ComputeByOperationidWithHttpMessagesAsync(x, customHeaders, cancellationToken); }
            );
        }
    }
}
