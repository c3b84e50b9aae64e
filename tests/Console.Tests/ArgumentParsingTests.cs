/*
 * Checks the console's argument-parsing step against a ProgramState whose MainArgs imitate a
 * command line. Known options fill state.Arguments, while an unknown option leaves Arguments null
 * and writes the usage text to standard error.
 */
using System.IO;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps;
using Xunit;

namespace Console.Tests
{
    [Collection(ConsoleCollection.Name)]
    public class ArgumentParsingTests
    {
        [Fact]
        public async Task ParsesClientIdSecretKeyAndEnvironment()
        {
            // Each option letter is followed by its value: -c sets ClientId, -k sets SecretKey and
            // -e sets EnvironmentCode.
            var state = new ProgramState { MainArgs = new[] { "-c", "app-1", "-k", "s3cret", "-e", "int" } };

            await new ParsePassedArgumentsStep().Process(state);

            Assert.Equal("app-1", state.Arguments.ClientId);
            Assert.Equal("s3cret", state.Arguments.SecretKey);
            Assert.Equal("int", state.Arguments.EnvironmentCode);
        }

        [Fact]
        public async Task UnknownOptionLeavesArgumentsUnsetAndPrintsUsage()
        {
            var state = new ProgramState { MainArgs = new[] { "-x" } };
            var error = new StringWriter();
            var previous = System.Console.Error;
            // Standard error is captured so the usage text can be inspected, and the finally block
            // restores the old writer even if the step throws, so later tests write to the real
            // stream.
            System.Console.SetError(error);
            try
            {
                await new ParsePassedArgumentsStep().Process(state);
            }
            finally
            {
                System.Console.SetError(previous);
            }

            Assert.Null(state.Arguments);
            Assert.Contains("TORMETRO Connect ID", error.ToString());
            Assert.Contains("Option 'x' is unknown.", error.ToString());
            // The usage is expected to list the accepted environment codes, beginning with these
            // four.
            Assert.Contains("EnvironmentCode, choose from: beta, test, int, hfix,", error.ToString());
        }
    }

    /// <summary>Tests that swap the process-wide console or environment variables run one at a time.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ConsoleCollection
    {
        public const string Name = "Console";
    }
}
