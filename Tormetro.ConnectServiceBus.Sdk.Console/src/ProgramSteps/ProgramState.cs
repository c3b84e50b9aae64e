/*
 * Mutable state shared by the steps: raw arguments, parsed arguments, the chosen environment,
 * certificate bytes and the application display name, filled in as the steps run.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ProgramState
    {
        public string[] MainArgs { get; set; }

        public ProgramArguments Arguments { get; set; }
        public ConnectServiceBusEnvironment Environment { get; set; }
        public byte[] CertificateContent { get; set; }
        public string MAShortNameAndId { get; set; }
        }
}
