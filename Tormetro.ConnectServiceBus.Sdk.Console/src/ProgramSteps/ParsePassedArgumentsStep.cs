/*
 * Parses the command line into ProgramArguments and stores the result in the state. When parsing
 * fails or help is requested, it prints the usage to standard error and leaves state.Arguments
 * null.
 */
using System.Threading.Tasks;
using CommandLine;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ParsePassedArgumentsStep: IProgramStep
    {
        public Task Process(ProgramState state)
        {
            // The parser's own help writer is off, so the usage comes from ProgramArguments.GetUsage.
            var args = new Parser(settings => settings.HelpWriter = null).ParseArguments<ProgramArguments>(state.MainArgs);
            if (args.Tag == ParserResultType.Parsed)
            {
                state.Arguments = args.Value;
            }
            else
            {
                // The run goes on; the next step dereferences state.Arguments, so the run ends in
                // the failure path.
                System.Console.Error.WriteLine(ProgramArguments.GetUsage(args));
            }

            return Task.CompletedTask;
        }
    }
}
