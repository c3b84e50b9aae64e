using System;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Waits for the reply with the given correlation id; null when none arrived within the
    /// timeout.
    /// </summary>
    public interface ICachePollingResponseAwaiter<T> where T : class
    {
        Task<T> WaitForResponse(TimeSpan timeout, string correlationId);
    }
}
