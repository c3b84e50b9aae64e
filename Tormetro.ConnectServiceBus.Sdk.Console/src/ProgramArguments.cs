using CommandLine;
using CommandLine.Text;

namespace Tormetro.ConnectServiceBus.Sdk.Console
{
    public class ProgramArguments
    {
        [Option('c', "ClientId", HelpText = "Client id")]
        public string ClientId { get; set; }

        [Option('k', "SecretKey", HelpText = "Secret key")]
        public string SecretKey { get; set; }

        [Option('e', "Environment code", HelpText = "EnvironmentCode, choose from: beta, test, int, hfix, prep, prod.")]
        public string EnvironmentCode { get; set; }

        /// <summary>
        /// ParsePassedArgumentsStep prints this usage when parsing fails or help is requested.
        /// </summary>
        public static string GetUsage(ParserResult<ProgramArguments> programArgs)
        {
            // AutoBuild adds the parsing errors itself (HelpText.DefaultParsingErrorsHandler).
            var help = HelpText.AutoBuild(programArgs, current => current);
            help.Copyright = "TORMETRO Connect ID";
            return help;
        }
    }
}
