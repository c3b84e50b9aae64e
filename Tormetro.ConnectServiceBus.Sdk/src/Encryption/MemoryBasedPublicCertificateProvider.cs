/*
 * Serves public certificates per queue identifier from the process-wide MemoryCache, and downloads
 * through the certificate client on a cache miss. GetAsync checks the cache and calls ReloadAsync
 * when no certificate is there. ReloadAsync builds an X509Certificate2 from the downloaded data,
 * stores it under the queue identifier and returns it. A DataNotFoundException from the download
 * becomes a PublicCertificateNotFoundException.
 */
using System;
using System.Runtime.Caching;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    public class MemoryBasedPublicCertificateProvider : IPublicCertificateProvider
    {
        private readonly ITormetroConnectServiceBusCertificateClient certificateClient;
        private readonly TimeSpan expirationTimeSpan;
        /// <summary>
        /// MemoryCache.Default is shared by every instance in the process, so entries are keyed
        /// only by the raw queue identifier.
        /// </summary>
        private readonly MemoryCache cache = MemoryCache.Default;

        public MemoryBasedPublicCertificateProvider(ITormetroConnectServiceBusCertificateClient certificateClient, TimeSpan expirationTimeSpan)
        {
            this.certificateClient = certificateClient ?? throw new ArgumentNullException(nameof(certificateClient));
            this.expirationTimeSpan = expirationTimeSpan;
        }

        public async Task<X509Certificate2> GetAsync(string queueIdentifier)
        {
            if (!(cache.Get(queueIdentifier) is X509Certificate2 certificate))
            {
                certificate = await ReloadAsync(queueIdentifier).ConfigureAwait(false);
            }

            return certificate;
        }

        private async Task<X509Certificate2> ReloadAsync(string queueIdentifier)
        {
            X509Certificate2 certificate;
            try
            {
                certificate = new X509Certificate2(await certificateClient.DownloadCertificate(queueIdentifier).ConfigureAwait(false));
            }
            catch (DataNotFoundException e)
            {
                throw new PublicCertificateNotFoundException($"Queue '{queueIdentifier}' has not uploaded their public key.", e);
            }

            // The expiry is absolute. With a timespan of 10 minutes, the entry drops 10 minutes
            // after download, however often it is read.
            var policy = new CacheItemPolicy
            {
                AbsoluteExpiration = DateTimeOffset.UtcNow.Add(expirationTimeSpan)
            };

            // MemoryCache.Add does not overwrite an existing entry. If a concurrent call cached
            // one first, that entry stays, and this call still returns its own certificate.
            cache.Add(queueIdentifier, certificate, policy);
            return certificate;
        }
    }
}
