/*
 * Asks for an environment code on the console only when none came from the command line. The
 * answer is stored unchecked; ValidateAndProcessEnvironmentStep resolves it later.
 */
using System.Linq;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ReadEnvironmentStep : IProgramStep
    {
        public Task Process(ProgramState state)
        {
            if (!string.IsNullOrEmpty(state.Arguments.EnvironmentCode))
            {
                return Task.CompletedTask;
            }

            // Lists the codes of the known environments, separated by commas; Aggregate throws if
            // GetAll returns none.
            System.Console.WriteLine($"Please choose environment: " + ConnectServiceBusEnvironment.GetAll().Select(e => e.Code).Aggregate((l, r) => l + ", " + r) + ".");
            state.Arguments.EnvironmentCode = System.Console.ReadLine();

            return Task.CompletedTask;
        }
    }
}
