using System.Threading;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// A job that keeps a cache small until it is cancelled; BackgroundListener starts it beside
    /// its receive loop.
    /// </summary>
    public interface ICacheCleanJob
    {
        Task RunAsync(CancellationToken token = default(CancellationToken));
    }
}
