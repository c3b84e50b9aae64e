/*
 * Fixed polling delays: 500 ms before the first poll and 100 ms before every later one; feedback
 * is ignored.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    public class NaiveWaitTimeStrategy : IWaitTimeStrategy
    {
        public TimeSpan Next(int attempt)
        {
            return TimeSpan.FromMilliseconds(attempt == 1 ? 500 : 100);
        }

        public void Feedback(TimeSpan totalWaitTime)
        {}
    }
}
