/*
 * Hands out pooled objects, reusing returned ones first and creating new ones through the factory
 * for at most maxCount creations in total.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Tormetro.ConnectId.Sdk
{
    public class ObjectPool<T>
    {
        private readonly Func<T> factory;
        private readonly int maxCount;
        private int createdCount;

        private readonly ConcurrentBag<T> items = new ConcurrentBag<T>();

        public ObjectPool(Func<T> factory, int maxCount)
        {
            this.factory = factory;
            this.maxCount = maxCount;
        }

        public T Get()
        {
            if (items.TryTake(out var item)) return item;
            // The count rises even when the call throws, and Put never lowers it. With maxCount 2,
            // the third creation attempt throws and reports 3.
            if (Interlocked.Increment(ref createdCount) > maxCount) throw new InvalidOperationException($"Too many {createdCount} objects created");
            return factory();
        }

        public void Put(T item)
        {
            items.Add(item);
        }
    }
}
