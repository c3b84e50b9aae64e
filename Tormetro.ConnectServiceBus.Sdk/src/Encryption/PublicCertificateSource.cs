namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System;
    using Microsoft.Rest;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides further change to download certificate. i.e. there are no good cached items
    /// </summary>
    public class PublicCertificateSource : IPublicCertificateSource
    {
        private readonly IPublicCertificateCache publicCertificateCache;
        private readonly ITormetroConnectServiceBusCertificateClient certificateClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicCertificateSource"/> class.
        /// </summary>
        /// <param name="publicCertificateCache">The public certificate cache.</param>
        /// <param name="certificateClient">The certificate client.</param>
        /// <exception cref="ArgumentNullException">
        /// publicCertificateCache
        /// or
        /// certificateClient
        /// </exception>
        public PublicCertificateSource(IPublicCertificateCache publicCertificateCache,
            ITormetroConnectServiceBusCertificateClient certificateClient)
        {
            if (publicCertificateCache == null)
            {
                throw new ArgumentNullException(nameof(publicCertificateCache));
            }

            if (certificateClient == null)
            {
                throw new ArgumentNullException(nameof(certificateClient));
            }

            this.publicCertificateCache = publicCertificateCache;
            this.certificateClient = certificateClient;
        }

        /// <summary>
        /// Gets the specified queue identifier.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <returns>Task&lt;System.Byte[]&gt;.</returns>
        public async Task<byte[]> GetAsync(string queueIdentifier)
        {
            // The local cache is checked before any download is attempted.
            var key = await publicCertificateCache.GetAsync(queueIdentifier)
                .ConfigureAwait(false);

            if (key == null)
            {
                try
                {
                    // Only a miss reaches the service.
                    key = await certificateClient.DownloadCertificate(queueIdentifier)
                        .ConfigureAwait(false);
                }
                catch (DataNotFoundException ex)
                {
                    // A not-found response is turned into a domain exception that keeps the
                    // original as its inner exception; other failures propagate unchanged.
                    throw new PublicCertificateNotFoundException($"Queue '{queueIdentifier}' has not uploaded their public key.", ex);
                }

                // Caching happens only after a successful download, so a failed download leaves
                // the cache untouched.
                await publicCertificateCache.InsertAsync(queueIdentifier, key)
                    .ConfigureAwait(false);
            }

            return key;
        }
    }
}
