using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Asynchronous reaction to one received item.
    /// </summary>
    public interface IAsyncEventHandler<T>
    {
        Task HandleAsync(T input);
    }
}
