/*
 * Creates an ICachePollingResponseAwaiter<T> from a given ICorrelationIdBasedItemProvider<T>,
 * where T must be a reference type.
 */
namespace Tormetro.ConnectId.Sdk.Tms
{
    public interface ICachePollingResponseAwaitersFactory
    {
        ICachePollingResponseAwaiter<T> CreateAwaiter<T>(ICorrelationIdBasedItemProvider<T> itemProvider)
            where T : class;
    }
}
