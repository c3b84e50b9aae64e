/*
 * Prompts on the console for ClientId and SecretKey when either is missing or blank after parsing,
 * and writes the answers back into state.Arguments.
 */
using System;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ReadAuthenticationParameters : IProgramStep
    {
        public Task Process(ProgramState state)
        {
            // Repeats until both values are non-blank, asking again only for whichever is still
            // blank. For example, a blank ClientId with a SecretKey already set prompts only for
            // the ClientId. A null from ReadLine counts as blank.
            while (string.IsNullOrWhiteSpace(state.Arguments.ClientId) || string.IsNullOrWhiteSpace(state.Arguments.SecretKey))
            {
                if (string.IsNullOrWhiteSpace(state.Arguments.ClientId))
                {
                    System.Console.WriteLine("Please provide your 'ClientId'.");
                    state.Arguments.ClientId = System.Console.ReadLine();
                }
                if (string.IsNullOrWhiteSpace(state.Arguments.SecretKey))
                {
                    System.Console.WriteLine("Please provide your 'SecretKey'.");
                    state.Arguments.SecretKey = System.Console.ReadLine();
                }
            }

            return Task.CompletedTask;
        }
    }
}
