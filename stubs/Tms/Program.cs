// Start command of the TMS replacement (see TmsReplacement.cs and README.md):
//   TORMETRO_SIGNIN_APPS=<apps JSON> dotnet run --project stubs/Tms -- <service-bus URL>
// The URL may instead come from TORMETRO_SERVICEBUS_URL. Runs until Ctrl+C.
using System;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tms.Stub
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TORMETRO_SERVICEBUS_URL");
            if (!Uri.TryCreate(url, UriKind.Absolute, out var serviceUrl))
            {
                Console.Error.WriteLine("Usage: Tms <service-bus URL> (or TORMETRO_SERVICEBUS_URL), with TORMETRO_SIGNIN_APPS naming the registered applications' JSON.");
                return 2;
            }

            var environment = ConnectServiceBusEnvironment.Create("local");
            environment.ServiceUrl = serviceUrl;

            using (var stop = new CancellationTokenSource())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Cancel();
                };

                var running = await TmsReplacement.StartAsync(environment, stop.Token);
                await running;
            }

            return 0;
        }
    }
}
