using System;
using System.Runtime.Caching;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Keeps replies in memory under their correlation id; each entry expires the given time after
    /// it was put.
    /// </summary>
    public class CorrelationIdBasedInMemoryCache<T> : ICorrelationIdBasedItemProvider<T>, ICorrelationIdBasedItemContainer<T>
        where T : class
    {
        private readonly MemoryCache cache = new MemoryCache("CorrelationIdBasedInMemoryCache");
        private readonly TimeSpan expiration;

        public CorrelationIdBasedInMemoryCache(TimeSpan expiration)
        {
            this.expiration = expiration;
        }

        public void Put(string correlationId, T item)
        {
            cache.Set(correlationId, item, new CacheItemPolicy { AbsoluteExpiration = DateTime.Now + expiration });
        }

        public T GetByCorrelationId(string correlationId)
        {
            return cache.Get(correlationId) as T;
        }
    }
}
