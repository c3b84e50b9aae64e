/*
 * Runs a fixed list of IProgramStep instances in order against one shared ProgramState: argument
 * parsing, environment choice, credential prompts, application lookup, certificate generation,
 * certificate processing and upload. Later steps read what earlier steps stored, so the order of
 * the list matters. An exception from any step stops the run, prints the exception and shows the
 * failure banner. Finishing every step shows the success banner.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps;

namespace Tormetro.ConnectServiceBus.Sdk.Console
{
    public static class Program
    {
        /// <summary>
        /// ReadEnvironmentStep and ReadAuthenticationParameters read state.Arguments set by
        /// ParsePassedArgumentsStep, and GenerateCertificateStep reads the name stored by
        /// GetMAShortNameAndIdStep.
        /// </summary>
        private static readonly List<IProgramStep> Steps = new List<IProgramStep>
        {
            new ParsePassedArgumentsStep(),
            new ReadEnvironmentStep(),
            new ValidateAndProcessEnvironmentStep(),
            new ReadAuthenticationParameters(),
            new GetMAShortNameAndIdStep(),
            new GenerateCertificateStep(new CertificatesConfiguration()),
            new ValidateAndProcessCertificateContentStep(new CertificatesConfiguration()),
            new UploadCertificateStep()
        };

        static void Main(string[] args)
        {
            // The synchronous entry point blocks until the async run finishes.
            MainAsync(args).Wait();
        }

        private static async Task MainAsync(string[] args)
        {
            try
            {
                    System.Console.WriteLine("Tormetro Connect Id - Certificate generator and uploader");

                    var state = new ProgramState
                    {
                        MainArgs = args
                    };
                    foreach (var programStep in Steps)
                    {
                        await programStep.Process(state).ConfigureAwait(false);
                    }


                    ConsoleWriter.WriteSuccess();
            }
            catch (Exception e)
            {
                // A step that calls Environment.Exit ends the process without reaching this
                // handler or either banner.
                System.Console.WriteLine(e);
                ConsoleWriter.WriteFailure();
            }
        }
    }
}
