/*
 * Creates a self-signed certificate and a PKCS#12 bundle by running the bundled OpenSSL twice, in
 * order. The first run makes a new RSA 2048-bit key and an X.509 certificate valid for 730 days,
 * whose subject organization is ProgramState.MAShortNameAndId. The second run packs that
 * certificate and key into a .pfx file. Each run is checked by its exit code and by whether its
 * expected output file exists, and a failed check ends the process with exit code 1.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class GenerateCertificateStep : IProgramStep
    {
        private readonly CertificatesConfiguration config;

        public GenerateCertificateStep(CertificatesConfiguration config)
        {
            this.config = config;
        }
        /// <summary>
        /// Runs the process synchronously and returns it, because ExitCode can only be read after
        /// WaitForExit.
        /// </summary>
        private Process StartAndWaitForProcess(ProcessStartInfo startInfo)
        {
            var opensslProcess = new Process
            {
                StartInfo = startInfo
            };
            opensslProcess.Start();
            opensslProcess.WaitForExit();
            return opensslProcess;
        }

        private static string EscapeSubjectValue(string value)
        {
            // Backslash is escaped first, so the backslashes added for slash and quote are not
            // doubled again. This keeps the value from ending the /O= field or the quoted -subj
            // argument: A/B becomes A\/B. Null becomes an empty string.
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("/", "\\/").Replace("\"", "\\\"");
        }

        public Task Process(ProgramState state)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(config.OutputFolder);
            if (!Directory.Exists(config.OpenSSLFolder) || !File.Exists(config.OpenSSLFilePath))
            {
                System.Console.WriteLine("OpenSSL executable hasn't been found. Aborting...");
                // Waits for a key, then exits with code 1 without going through Program's failure
                // banner.
                System.Console.ReadKey();
                System.Environment.Exit(1);
            }


            // Without -nodes, openssl prompts in this console for a pass phrase for the private
            // key; UseShellExecute false keeps the prompt in the same console.
            var createCertificateProc = new ProcessStartInfo
            {
                FileName = config.OpenSSLFilePath,
                Arguments = $"req -x509 -newkey rsa:2048 -keyout {config.OutputFolder}/{config.PrivateKeyFileName} -out {config.OutputFolder}/{config.PublicCertFileName} -days 730 -config {config.CnfFilePath} -subj \"/O={EscapeSubjectValue(state.MAShortNameAndId)}\"",
                UseShellExecute = false
            };

            var createPfxProc = new ProcessStartInfo
            {
                FileName = config.OpenSSLFilePath,
                Arguments = $"pkcs12 -in {config.OutputFolder}/{config.PublicCertFileName} -inkey {config.OutputFolder}/{config.PrivateKeyFileName} -export -out {config.OutputFolder}/{config.PfxFileName}",
                UseShellExecute = false
            };

            // The pkcs12 run reads the key and certificate that the req run writes, so this order
            // is required.
            var processesToStart = new[]
            {
                new OpenSSLInfo(createCertificateProc, config.OutputFolder + "/" + config.PublicCertFileName),
                new OpenSSLInfo(createPfxProc, config.OutputFolder + "/" + config.PfxFileName),
            };

            foreach (var processToStart in processesToStart)
            {
                var process = StartAndWaitForProcess(processToStart.StartInfo);
                var fileName = processToStart.GeneratedFilePath;
                // A file left over from an earlier run would pass the existence test on its own,
                // so a zero exit code is also required.
                if (!File.Exists(fileName) || process.ExitCode != 0)
                {
                    System.Console.WriteLine(fileName + " hasn't been created properly. Aborting...");
                    System.Environment.Exit(1);
                }
                process.Dispose();
            }


            return Task.CompletedTask;
        }
    }
}
