/*
 * Fixed relative paths and file names for the bundled OpenSSL and its outputs. They resolve
 * against the process's current directory.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class CertificatesConfiguration
    {
        public string OpenSSLFolder { get; } = "openssl";
        /// <summary>
        /// GenerateCertificateStep creates this folder before any OpenSSL run.
        /// </summary>
        public string OutputFolder { get; } = "openssl_output";
        public string PrivateKeyFileName { get; } = "private_key.pem";
        public string PublicCertFileName { get; } = "public_cert.pem";
        /// <summary>
        /// The tool expects a bundled OpenSSL under the openssl folder.
        /// </summary>
        public string OpenSSLFilePath { get; } = "openssl/bin/openssl.exe";
        public string PfxFileName { get; } = "certificate.pfx";
        /// <summary>
        /// Passed to openssl req through -config.
        /// </summary>
        public string CnfFilePath { get; } = "openssl/share/openssl.cnf";
    }
}
