/*
 * Creates polling awaiters that all share one interval, fixed when the factory is built, each
 * reading from the provider it is given.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Tms
{
    /// <summary>
    /// Builds awaiters that poll their item provider every given number of milliseconds.
    /// </summary>
    public class CachePollingResponseAwaitersFactory : ICachePollingResponseAwaitersFactory
    {
        private readonly TimeSpan pollingInterval;

        public CachePollingResponseAwaitersFactory(int pollingIntervalInMilliseconds)
        {
            // Converted once here, so 500 gives every awaiter a half-second interval.
            pollingInterval = TimeSpan.FromMilliseconds(pollingIntervalInMilliseconds);
        }

        public ICachePollingResponseAwaiter<T> CreateAwaiter<T>(ICorrelationIdBasedItemProvider<T> itemProvider)
            where T : class
        {
            return new CachePollingResponseAwaiter<T>(pollingInterval, itemProvider);
        }
    }
}
