namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Collections.Concurrent;
    using System.Runtime.Caching;
    using System.Threading.Tasks;

    /// <summary>
    /// Certificate is cached for repeated usage.
    /// </summary>
    public class PublicCertificateMemoryCache : IPublicCertificateCache
    {
        /// <summary>
        /// Several threads may read and insert certificates of different queues at once.
        /// </summary>
        private readonly ConcurrentDictionary<string, byte[]> publicCertificates = new ConcurrentDictionary<string, byte[]>();

        /// <summary>
        /// Get the certificate from underlying cache
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <returns>The certificate.</returns>
        public Task<byte[]> GetAsync(string queueIdentifier)
        {
            // An unknown queue gives a completed task holding null, which callers treat as a cache
            // miss.
            if (!publicCertificates.TryGetValue(queueIdentifier, out var result))
            {
                return Task.FromResult((byte[])null);
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Insert certificate to cache.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <param name="rawData">The raw data.</param>
        /// <returns>Task.</returns>
        public Task InsertAsync(string queueIdentifier, byte[] rawData)
        {
            // The indexer overwrites an existing entry, so a second insert for the same queue
            // replaces the first.
            publicCertificates[queueIdentifier] = rawData;
            return CompletedTask.Instance;
        }
    }
}
