using System;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Waits for a reply by polling the provider until an item with the correlation id appears or
    /// the timeout passes.
    /// </summary>
    public class CachePollingResponseAwaiter<T> : ICachePollingResponseAwaiter<T> where T : class
    {
        private readonly ICorrelationIdBasedItemProvider<T> cachedItemProvider;
        private readonly TimeSpan pollingInterval;

        public CachePollingResponseAwaiter(TimeSpan pollingInterval, ICorrelationIdBasedItemProvider<T> cachedItemProvider)
        {
            this.pollingInterval = pollingInterval;
            this.cachedItemProvider = cachedItemProvider;
        }

        /// <summary>
        /// A zero or negative timeout queries the provider once. The last poll comes after the last
        /// delay and may end up to one pollingInterval after the timeout, for example 30 s timeout
        /// with 5 s polling gives about 7 polls.
        /// </summary>
        public async Task<T> WaitForResponse(TimeSpan timeout, string correlationId)
        {
            var endTime = DateTime.Now.Add(timeout);

            while (DateTime.Now < endTime)
            {
                var response = cachedItemProvider.GetByCorrelationId(correlationId);
                if (response != null)
                {
                    return response;
                }

                await Task.Delay(pollingInterval).ConfigureAwait(false);
            }

            // A reply cached during the last delay is still taken; null means no reply arrived in time.
            return cachedItemProvider.GetByCorrelationId(correlationId);
        }
    }
}
