/*
 * Keeps PersonDetails in the process-wide default MemoryCache, keyed by correlation ID. Each entry
 * expires a fixed time after it is added, however often it is read.
 */
using System;
using System.Runtime.Caching;

namespace Tormetro.ConnectId.Sdk
{
    public class PersonDetailsMemoryCache : IPersonDetailsCache, ICleanableInterface, ICorrelationIdBasedItemProvider<PersonDetails>
    {
        private readonly MemoryCache cache = MemoryCache.Default;
        private readonly TimeSpan timeout;

        public PersonDetailsMemoryCache(TimeSpan timeSpanTillExpireAfterAccess)
        {
            timeout = timeSpanTillExpireAfterAccess;
        }

        public void Put(PersonDetails personDetails)
        {
            var cacheItemPolicy = new CacheItemPolicy
            {
                AbsoluteExpiration = DateTime.Now + timeout
            };

            // MemoryCache.Add leaves an existing entry under the same key unchanged, so a second
            // reply with the same correlation ID is ignored. A null CorrelationId makes Add throw.
            cache.Add(personDetails.CorrelationId, personDetails, cacheItemPolicy);
        }

        public PersonDetails GetByCorrelationId(string correlationId)
        {
            // Returns null for a missing or expired key, and for a value that is not a
            // PersonDetails.
            return cache.Get(correlationId) as PersonDetails;
        }

        public void DeleteOlderThan(TimeSpan duration)
        {
           // do nothing - it is handled internally by MemoryCache
        }
    }
}
