namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Synchronous reaction to one received item.
    /// </summary>
    public interface IEventHandler<T>
    {
        void Handle(T input);
    }
}
