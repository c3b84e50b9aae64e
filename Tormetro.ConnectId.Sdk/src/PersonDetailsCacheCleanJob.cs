/*
 * Repeatedly asks the settings' cache to delete entries older than the configured age. It cleans
 * once at start, then again after every Interval, until the token is cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    public class PersonDetailsCacheCleanJob : ICacheCleanJob
    {
        private readonly PersonDetailsCacheCleanJobSettings settings;

        public PersonDetailsCacheCleanJob(PersonDetailsCacheCleanJobSettings settings)
        {
            if(settings == null) throw new ArgumentNullException(nameof(settings));
            this.settings = settings;
        }

        public async Task RunAsync(CancellationToken token = default(CancellationToken))
        {
            while (!token.IsCancellationRequested)
            {
                // Cleanup runs before the first wait. An exception thrown here ends the task as
                // faulted.
                RunInternal();
                try
                {
                    await Task.Delay(settings.Interval, token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation during the wait ends the loop normally, so the returned task
                    // completes instead of being cancelled.
                    break;
                }
            }
        }

        private void RunInternal()
        {
            settings.Cache.DeleteOlderThan(settings.DeleteOlderThan);
        }
    }
}
