// Part of the TMS replacement (see TmsReplacement.cs): the SDK's log lines, errors only, to the console.
using System;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tms.Stub
{
    internal sealed class ConsoleLogger : ILogger
    {
        public void Debug(string message, params object[] args)
        {
        }

        public void Error(string message, params object[] args)
        {
            Console.Error.WriteLine("TMS error: " + message);
        }

        public void Error(Exception exception, string message, params object[] args)
        {
            // Stopping the replacement cancels the listener's waiting peek-lock; that is no error.
            if (exception is OperationCanceledException)
            {
                return;
            }

            Console.Error.WriteLine($"TMS error: {message}: {exception.Message}");
        }
    }
}
