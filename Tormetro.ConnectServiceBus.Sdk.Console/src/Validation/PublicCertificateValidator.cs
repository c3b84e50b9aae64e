/*
 * Rejects a certificate that holds a private key, or whose chain fails to build for any reason
 * other than an untrusted root, by throwing CertificateValidationException.
 */
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Tormetro.ConnectServiceBus.Sdk.Console.Validation
{
    public class PublicCertificateValidator
    {
        public void Validate(X509Certificate2 certificate)
        {
            if (certificate.HasPrivateKey)
            {
                throw new CertificateValidationException("Certificate cannot contain private key.");
            }

            var chain = new X509Chain();
            chain.Build(certificate);
            // UntrustedRoot is ignored, so a self-signed certificate can pass; any other status,
            // such as expiry, still fails.
            var errors = chain.ChainStatus.Where(s => s.Status != X509ChainStatusFlags.UntrustedRoot).ToList();
            if (errors.Any())
            {
                // The remaining status messages are joined with commas into the exception message.
                string statusInformation = string.Join(",", errors.Select(s => s.StatusInformation));
                throw new CertificateValidationException($"Certificate is not valid: {statusInformation}");
            }

        }
    }
}
