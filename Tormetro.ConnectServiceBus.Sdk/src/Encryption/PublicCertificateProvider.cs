/*
 * Returns an X509 certificate for a queue from the default memory cache, and on a miss builds it
 * from raw bytes fetched through the certificate source. Each loaded certificate is cached under
 * its queue identifier until its own NotAfter time or now plus the configured span, whichever
 * comes first. ReloadAsync runs only when GetAsync finds no cached entry.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System;
    using System.Linq;
    using System.Runtime.Caching;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;

    /// <summary>
    /// Class PublicCertificateProvider. Provides certificates and refreshes them
    /// </summary>
    public class PublicCertificateProvider : IPublicCertificateProvider
    {
        /// <summary>
        /// MemoryCache.Default is shared across the process, so queue identifiers act as keys
        /// beside any other users of that cache.
        /// </summary>
        private readonly MemoryCache cache = MemoryCache.Default;
        private readonly IPublicCertificateSource publicCertificateSource;
        private readonly TimeSpan timeSpanTillExpire;

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicCertificateProvider"/> class.
        /// </summary>
        /// <param name="publicCertificateSource">The public certificate source.</param>
        /// <param name="timeSpanTillExpire">The time span until a cached certificate expires.</param>
        /// <exception cref="ArgumentNullException">publicCertificateSource</exception>
        public PublicCertificateProvider(IPublicCertificateSource publicCertificateSource, TimeSpan timeSpanTillExpire)
        {
            if (publicCertificateSource == null)
            {
                throw new ArgumentNullException(nameof(publicCertificateSource));
            }

            this.publicCertificateSource = publicCertificateSource;
            this.timeSpanTillExpire = timeSpanTillExpire;
        }

        /// <summary>
        /// Gets the specified queue identifier.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <returns>Task&lt;X509Certificate2&gt;.</returns>
        public async Task<X509Certificate2> GetAsync(string queueIdentifier)
        {
            // The 'as' cast gives null for a missing or expired entry, or for a value of another
            // type, and either case triggers a reload.
            var item = cache.Get(queueIdentifier) as X509Certificate2;
            if (item == null)
            {
                item = await ReloadAsync(queueIdentifier).ConfigureAwait(false);
            }

            return item;
        }

        private async Task<X509Certificate2> ReloadAsync(string queueIdentifier)
        {
            var rawCertificate = await publicCertificateSource.GetAsync(queueIdentifier)
                .ConfigureAwait(false);
            var certificate = new X509Certificate2(rawCertificate);

            // Example: with a one hour span and a certificate that expires in ten minutes, the
            // entry expires in ten minutes.
            var defaultExpiration = DateTime.Now + timeSpanTillExpire;
            var cacheItemPolicy = new CacheItemPolicy()
            {
                AbsoluteExpiration = new DateTime[] { certificate.NotAfter, defaultExpiration }.Min()
            };

            // If another caller cached this key first, Add leaves that entry in place, but this
            // call still returns its own new instance.
            cache.Add(queueIdentifier, certificate, cacheItemPolicy);
            return certificate;
        }
    }
}
