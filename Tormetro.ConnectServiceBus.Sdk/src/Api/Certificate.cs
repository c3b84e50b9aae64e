/*
 * Wraps the two certificate endpoints of the service bus API over the shared
 * TORMETROConnectServiceBusV3 client: uploading raw certificate bytes, and downloading the
 * certificate of a queue. Each method first checks its required argument and builds the path from
 * ServiceBusPaths. It then passes the method, content, expected status and custom headers to
 * Client.SendOperationAsync and returns that response without handling it further here.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Certificate operations.
    /// </summary>
    public partial class Certificate : IServiceOperations<TORMETROConnectServiceBusV3>, ICertificate
    {
        /// <summary>
        /// Initializes a new instance of the Certificate class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Certificate(TORMETROConnectServiceBusV3 client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the TORMETROConnectServiceBusV3
        /// </summary>
        public TORMETROConnectServiceBusV3 Client { get; private set; }

        public Task<HttpOperationResponse<object>> UploadWithHttpMessagesAsync(byte[] rawData, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null array is rejected before any request is made; an empty array passes and is
            // posted as empty content.
            if (rawData == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "rawData");
            }

            // Posts the bytes as binary content with no extra headers and expects OK.
            return Client.SendOperationAsync(HttpMethod.Post, ServiceBusPaths.Certificates,
                TORMETROConnectServiceBusV3.BinaryContent(rawData), null, HttpStatusCode.OK, false, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> DownloadByQueueidentifierWithHttpMessagesAsync(string queueidentifier, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (queueidentifier == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "queueidentifier");
            }

            // The identifier goes through TORMETROConnectServiceBusV3.Escape before it replaces
            // the {queueIdentifier} placeholder. Replace is case-sensitive, so a template spelled
            // differently would be left unchanged.
            var path = ServiceBusPaths.CertificateOfQueue.Replace("{queueIdentifier}", TORMETROConnectServiceBusV3.Escape(queueidentifier));
            return Client.SendOperationAsync(HttpMethod.Get, path, null, null, HttpStatusCode.OK, true, customHeaders, cancellationToken);
        }
    }
}
