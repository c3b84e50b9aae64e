/*
 * Supplies wait times between attempts: any attempt up to 1 waits three quarters of the average
 * recent total wait, and later attempts wait a fixed 100 ms. Feedback appends observed totals to a
 * shared history of at most ten entries, and locking keeps this safe across threads.
 */
namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class DefaultWaitTimeStrategy : IWaitTimeStrategy
    {
        /// <summary>
        /// Seeded with five 500 ms values, so the first wait is 375 ms before any feedback.
        /// </summary>
        static readonly List<TimeSpan> History = Enumerable.Range(0, 5).Select(x => TimeSpan.FromMilliseconds(500)).ToList();

        public TimeSpan Next(int attempt)
        {
            if (attempt > 1)
            {
                return TimeSpan.FromMilliseconds(100);
            }

            lock (History)
            {
                var averageWait = TimeSpan.FromTicks((long)History.Select(item => item.Ticks).Average());
                return TimeSpan.FromTicks((long)(averageWait.Ticks * 0.75));
            }
        }

        public void Feedback(TimeSpan totalWaitTime)
        {
            lock (History)
            {
                History.Add(totalWaitTime);
                if (History.Count > 10)
                {
                    History.RemoveAt(0);
                }
            }
        }
    }
}
