namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    /// <summary>
    /// Data-holder operations. Each reply body is typed by its status code (see DataHolder).
    /// </summary>
    public interface IDataHolder
    {
        /// <summary>
        /// Get the data holders of a person
        /// </summary>
        Task<HttpOperationResponse<object>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Register the caller as a data holder of a person
        /// </summary>
        Task<HttpOperationResponse<object>> ClaimByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
