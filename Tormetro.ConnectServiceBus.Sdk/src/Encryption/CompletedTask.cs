/*
 * Exposes one shared, already finished task for methods that complete synchronously.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    public class CompletedTask
    {

        public static Task Instance { get; } = Task.FromResult(false);
    }
}
