/*
 * Uploads a certificate given as raw bytes, and downloads certificate bytes by queue identifier.
 */
namespace Tormetro.ConnectServiceBus.Sdk
{
    using System.Threading.Tasks;

    public interface ITormetroConnectServiceBusCertificateClient
    {
        Task UploadCertificate(byte[] rawData);
        Task<byte[]> DownloadCertificate(string queueIdentifier);
    }
}
