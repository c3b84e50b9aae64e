namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Used to read the path to the certificate, only users that wish to register a webhook will use this step.
    /// </summary>
    public class ReadPathToCertificateStep : IProgramStep
    {
        /// <summary>
        /// Processes certificate.
        /// </summary>
        /// <param name="state">Current console state.</param>
        public Task Process(ProgramState state)
        {
            // A path already supplied on the command line skips the prompt.
            if (string.IsNullOrWhiteSpace(state.Arguments.PathToCertificate))
            {
                Console.WriteLine("Please provide path to public certificate.");
                state.Arguments.PathToCertificate = Console.ReadLine();
            }

            // Recurses until a non-blank path is entered, so each blank answer adds a stack frame.
            // Console.ReadLine returns null at end of input, which would keep prompting forever.
            return !string.IsNullOrWhiteSpace(state.Arguments.PathToCertificate) ? Task.CompletedTask : Process(state);
        }
    }
}
