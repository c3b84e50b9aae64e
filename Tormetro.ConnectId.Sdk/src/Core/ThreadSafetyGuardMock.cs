/*
 * Aquire hands out a disposable whose Dispose is empty, so using-blocks around it take no lock.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Core
{
    public class ThreadSafetyGuardMock
    {
        public IDisposable Aquire()
        {
            // Each call returns a new instance, and disposing it any number of times has no
            // effect.
            return new NullDisposable();
        }

        private class NullDisposable : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
