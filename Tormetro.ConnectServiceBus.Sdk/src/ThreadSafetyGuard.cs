using System;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    ///     Server SDK client instances do not support concurrent requests (except receiving borker messages and sending acknowledge messages individually).
    /// </summary>
    public class ThreadSafetyGuard
    {
        private readonly object syncLock = new object();
        private bool isTaken;

        /// <summary>
        ///     Indicates client method call begin.
        /// </summary>
        /// <exception cref="ThreadSafetyViolationException">Other request is in progress.</exception>
        public IDisposable Aquire()
        {
            // The check and the set must happen under one lock, or two threads could both see the
            // guard as free.
            lock (syncLock)
            {
                if (isTaken)
                {
                    throw new ThreadSafetyViolationException();
                }

                isTaken = true;
                // Dispose the returned scope, usually with a using block, to free the guard;
                // otherwise every later call fails.
                return new ThreadSafetyScope(this);
            }
        }

        /// <summary>
        ///     Indicates client method call end.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when <see cref="Release" /> is called without calling <see cref="Aquire" /> before.</exception>
        private void Release()
        {
            lock (syncLock)
            {
                if (!isTaken)
                {
                    throw new InvalidOperationException("Cannot release guard because it's not taken");
                }

                isTaken = false;
            }
        }

        /// <summary>
        /// Makes release idempotent per scope, so a double Dispose cannot free a guard that a later
        /// caller holds.
        /// </summary>
        private class ThreadSafetyScope : IDisposable
        {
            private readonly ThreadSafetyGuard guard;
            private bool isDisposed;

            public ThreadSafetyScope(ThreadSafetyGuard guard)
            {
                this.guard = guard;
            }

            public void Dispose()
            {
                if (isDisposed)
                {
                    return;
                }

                // isDisposed is set only after Release succeeds; if Release throws, a later
                // Dispose retries it.
                guard.Release();
                isDisposed = true;
            }
        }
    }
}
