namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    /// <summary>
    /// Hash operations of the hashing service.
    /// </summary>
    public interface IHash
    {
        /// <summary>
        /// Compute hashes for person name fields
        /// </summary>
        Task<HttpOperationResponse<object>> ComputeByRequestWithHttpMessagesAsync(string lastName, string firstName = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
