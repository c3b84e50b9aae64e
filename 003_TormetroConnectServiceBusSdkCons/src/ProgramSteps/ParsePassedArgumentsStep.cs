using System.Threading.Tasks;
using CommandLine;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ParsePassedArgumentsStep: IProgramStep
    {
        public Task Process(ProgramState state)
        {
            var args = new ProgramArguments();
            // On a parse failure Arguments stays null, so later steps reading it throw.
            if (Parser.Default.ParseArguments(state.MainArgs, args))
            {
                state.Arguments = args;
            }

            return Task.CompletedTask;
        }
    }
}
