namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Stores an item under the correlation id of the message it came with.
    /// </summary>
    public interface ICorrelationIdBasedItemContainer<T>
    {
        void Put(string correlationId, T item);
    }
}
