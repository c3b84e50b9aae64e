/*
 * Holds the required cache to clean, plus the cleaning interval, one day by default, and the
 * maximum entry age, three days by default.
 */
using System;

namespace Tormetro.ConnectId.Sdk
{
    public class PersonDetailsCacheCleanJobSettings
    {
        public TimeSpan Interval { get; set; } = TimeSpan.FromDays(1);

        public IPersonDetailsCache Cache { get; }

        public TimeSpan DeleteOlderThan { get; set; } = TimeSpan.FromDays(3);

        public PersonDetailsCacheCleanJobSettings(IPersonDetailsCache cache)
        {
            if(cache == null) throw new ArgumentNullException(nameof(cache));
            Cache = cache;
        }
    }
}
