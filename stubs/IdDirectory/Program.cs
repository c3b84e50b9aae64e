// Replacement for the ID-directory and hashing REST services (start command in README.md).
// Usage: dotnet run --project stubs/IdDirectory -- [port]   (default port 5080, or TORMETRO_IDDIRECTORY_PORT)
// Serves http://127.0.0.1:<port>/iddirectory/ and http://127.0.0.1:<port>/hashing/ until stopped.
using System;
using System.Threading.Tasks;

namespace IdDirectory.Stub
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TORMETRO_IDDIRECTORY_PORT");
            var port = int.TryParse(portText, out var parsed) ? parsed : 5080;

            await using (var server = await IdDirectoryServer.StartAsync(port).ConfigureAwait(false))
            {
                Console.WriteLine($"ID directory: {server.IdDirectoryUrl}");
                Console.WriteLine($"Hashing:      {server.HashingUrl}");
                Console.WriteLine("Press Ctrl+C to stop.");
                await server.WaitForShutdownAsync().ConfigureAwait(false);
            }
        }
    }
}
