namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Looks up an item by the correlation id it was stored under; null when there is none.
    /// </summary>
    public interface ICorrelationIdBasedItemProvider<T>
    {
        T GetByCorrelationId(string correlationId);
    }
}
