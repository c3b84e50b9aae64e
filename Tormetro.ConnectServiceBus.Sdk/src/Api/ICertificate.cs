namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Certificate operations.
    /// </summary>
    public partial interface ICertificate
    {
        /// <summary>
        /// Uploads the caller's public certificate; it becomes the certificate of the caller's
        /// queue. 200 on success.
        /// </summary>
        /// <param name='rawData'>
        /// The certificate, PEM or DER.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> UploadWithHttpMessagesAsync(byte[] rawData, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Downloads the certificate of a queue: 200 with its bytes, 404 when the queue has none.
        /// </summary>
        /// <param name='queueidentifier'>
        /// The queue identifier.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> DownloadByQueueidentifierWithHttpMessagesAsync(string queueidentifier, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
