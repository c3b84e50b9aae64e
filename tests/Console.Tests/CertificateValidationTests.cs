/*
 * Tests the console's certificate handling from three sides. The content step must read a PEM
 * public certificate from the configured output folder and keep its exact bytes. The validator
 * must refuse a certificate that carries a private key or has expired. The whole console, run as a
 * child dotnet process, must stop with exit code 1 when the certificate it generates fails
 * validation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Console;
using Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps;
using Tormetro.ConnectServiceBus.Sdk.Console.Validation;
using Xunit;

namespace Console.Tests
{
    [Collection(ConsoleCollection.Name)]
    public class CertificateValidationTests
    {
        /// <summary>
        /// CreateSelfSigned returns a certificate that holds its private key, so a caller that
        /// wants only the public part must reload it from RawData.
        /// </summary>
        private static X509Certificate2 SelfSigned(DateTimeOffset notBefore, DateTimeOffset notAfter)
        {
            using (var rsa = RSA.Create(2048))
            {
                return new CertificateRequest("O=Test Association", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                    .CreateSelfSigned(notBefore, notAfter);
            }
        }

        [Fact]
        public async Task ContentStepKeepsAValidatedPemPublicCertificate()
        {
            var config = new CertificatesConfiguration();
            var certificate = SelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(730));
            // ExportCertificatePem writes only the certificate and not the key, so the file holds
            // a public certificate whose window reaches 730 days ahead.
            var pem = Encoding.ASCII.GetBytes(certificate.ExportCertificatePem());
            Directory.CreateDirectory(config.OutputFolder);
            var path = Path.Combine(config.OutputFolder, config.PublicCertFileName);
            File.WriteAllBytes(path, pem);
            var state = new ProgramState();
            try
            {
                await new ValidateAndProcessCertificateContentStep(config).Process(state);
            }
            finally
            {
                File.Delete(path);
            }

            // The step is expected to keep the file's PEM bytes unchanged.
            Assert.Equal(pem, state.CertificateContent);
        }

        [Fact]
        public void CertificateWithPrivateKeyIsRejected()
        {
            var certificate = SelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));

            var e = Assert.Throws<CertificateValidationException>(() => new PublicCertificateValidator().Validate(certificate));
            Assert.Equal("Certificate cannot contain private key.", e.Message);
        }

        [Fact]
        public void ExpiredCertificateIsRejected()
        {
            var expired = SelfSigned(DateTimeOffset.UtcNow.AddDays(-10), DateTimeOffset.UtcNow.AddDays(-1));
            // Reloading from RawData drops the private key, so the expired validity window is the
            // only rule this certificate can break.
            var publicPart = X509CertificateLoader.LoadCertificate(expired.RawData);

            var e = Assert.Throws<CertificateValidationException>(() => new PublicCertificateValidator().Validate(publicPart));
            Assert.StartsWith("Certificate is not valid: ", e.Message);
        }

        [Fact]
        public void ConsoleAbortsWithAMessageWhenTheGeneratedCertificateFailsValidation()
        {
            // The child process gets a fresh temporary folder as its working directory, holding an
            // expired PEM, the apps file with app-1, and a script at openssl/bin/openssl.exe.
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "expired.pem"), SelfSigned(DateTimeOffset.UtcNow.AddDays(-10), DateTimeOffset.UtcNow.AddDays(-1)).ExportCertificatePem());
            File.WriteAllText(Path.Combine(folder, "apps.json"), CredentialsTests.RegisteredApps);
            // In place of openssl: writes the expired certificate to each file it is asked to write.
            var tool = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "openssl", "bin")).FullName, "openssl.exe");
            // For each -out argument the script copies expired.pem to the path that follows; the
            // relative name resolves because the child inherits the folder as its working
            // directory.
            File.WriteAllText(tool, "#!/bin/sh\nwhile [ $# -gt 0 ]; do if [ \"$1\" = -out ]; then cp expired.pem \"$2\"; fi; shift; done\n");
            // SetUnixFileMode marks the script executable; .NET does not support this call on
            // Windows, so this test needs a Unix-like system.
            File.SetUnixFileMode(tool, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardInput = true };
            // The credentials and environment are valid, so certificate validation is the step
            // expected to fail.
            foreach (var argument in new[] { typeof(Program).Assembly.Location, "-c", "app-1", "-k", "right", "-e", "int" })
            {
                start.ArgumentList.Add(argument);
            }
            start.Environment["TORMETRO_SIGNIN_APPS"] = Path.Combine(folder, "apps.json");

            using (var console = Process.Start(start))
            {
                // Reading all the output before WaitForExit keeps a full output pipe from stalling
                // the child.
                var output = console.StandardOutput.ReadToEnd();
                console.WaitForExit();
                Directory.Delete(folder, true);

                Assert.Contains("Failed to verify certificate. Certificate is not valid: ", output);
                Assert.Equal(1, console.ExitCode);
            }
        }
    }
}
