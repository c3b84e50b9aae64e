/*
 * Turns the entered code into a ConnectServiceBusEnvironment and stores it in the state. The
 * service URL can be overridden from an environment variable.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ValidateAndProcessEnvironmentStep : IProgramStep
    {
        public Task Process(ProgramState state)
        {
            // Compares the entered code with each environment's Name, ignoring case. When nothing
            // matches, Create builds an environment from the raw code.
            var environment = ConnectServiceBusEnvironment.GetAll().FirstOrDefault(x =>
                                  x.Name.Equals(state.Arguments.EnvironmentCode, StringComparison.InvariantCultureIgnoreCase)) ??
                              ConnectServiceBusEnvironment.Create(state.Arguments.EnvironmentCode);

            // TORMETRO_SERVICEBUS_URL, when set, points the service-bus URL at this machine; unset, nothing changes.
            var serviceUrl = System.Environment.GetEnvironmentVariable("TORMETRO_SERVICEBUS_URL");
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                // new Uri throws UriFormatException for a value that is not an absolute URI, which
                // ends the run through Program's failure path.
                environment.ServiceUrl = new Uri(serviceUrl);
            }

            state.Environment = environment;

            return Task.CompletedTask;
        }
    }
}
