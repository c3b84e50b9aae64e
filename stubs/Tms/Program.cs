// Start command of the TMS replacement (see TmsReplacement.cs and README.md):
//   TORMETRO_SIGNIN_APPS=<apps JSON> dotnet run --project stubs/Tms -- <service-bus stand-in URL>
// Runs until Ctrl+C.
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
            if (args.Length != 1 || !Uri.TryCreate(args[0], UriKind.Absolute, out var serviceUrl))
            {
                Console.Error.WriteLine("Usage: Tms <service-bus URL>, with TORMETRO_SIGNIN_APPS naming the registered applications' JSON.");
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
