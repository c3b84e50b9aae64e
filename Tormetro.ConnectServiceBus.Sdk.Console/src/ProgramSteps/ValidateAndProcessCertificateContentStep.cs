/*
 * Reads the PEM public certificate from the output folder and parses it as X.509. It checks the
 * certificate with PublicCertificateValidator, then puts the raw bytes into
 * state.CertificateContent for the upload step. A missing file, unreadable content and a failed
 * validation each end the process with exit code 1, so no later step runs after a failure.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Console.Validation;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ValidateAndProcessCertificateContentStep : IProgramStep
    {
        private readonly CertificatesConfiguration config;

        public ValidateAndProcessCertificateContentStep(CertificatesConfiguration config)
        {
            this.config = config;
        }

        public Task Process(ProgramState state)
        {
            try
            {
                // This path is built the same way as in GenerateCertificateStep, so both steps
                // must be given the same CertificatesConfiguration values.
                var fileName = config.OutputFolder + "/" + config.PublicCertFileName;
                // Rechecked here because this step reads the file independently of the generation
                // step.
                if (!System.IO.File.Exists(fileName))
                {
                    System.Console.WriteLine(fileName + " hasn't been created properly. Aborting...");
                    System.Environment.Exit(1);
                }
                // These raw file bytes are what gets uploaded, not a re-encoded form of the parsed
                // certificate.
                byte[] certificateContent = File.ReadAllBytes(fileName);
                var certificate = ValidateCertificate(certificateContent);
                // Stored only after validation passes, so upload never sees rejected content.
                state.CertificateContent = certificateContent;
                
                // NotAfter is shown in local time, and the thumbprint is the hex hash of the
                // certificate.
                System.Console.WriteLine("Validated certificate '{0}' with thumbprint {1} valid until {2}", certificate.Subject, certificate.Thumbprint, certificate.NotAfter);

            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // This catch handles content the loader cannot parse; unlike the validator case
                // below, no exception message is printed.
                System.Console.WriteLine("Failed to verify certificate. Aborting...");
                System.Environment.Exit(1);
            }
            catch (CertificateValidationException exception)
            {
                // The validator's message is added so the user sees which check failed.
                System.Console.WriteLine("Failed to verify certificate. " + exception.Message + " Aborting...");
                System.Environment.Exit(1);
            }
            return Task.CompletedTask;
        }

        private System.Security.Cryptography.X509Certificates.X509Certificate2 ValidateCertificate(byte[] contents)
        {
            // Loading the PEM public certificate alone gives an object without a private key,
            // which the validator requires.
            var x509Certificate = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(contents);

            // The result of Validate is not used; a failure reaches Process only as an exception.
            new PublicCertificateValidator().Validate(x509Certificate);

            return x509Certificate;
        }
    }
}
