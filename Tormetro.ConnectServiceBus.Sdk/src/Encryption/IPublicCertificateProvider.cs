/*
 * Asynchronously fetches the X509 certificate associated with a given queue identifier.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;

    public interface IPublicCertificateProvider
    {
        Task<X509Certificate2> GetAsync(string queueIdentifier);
    }
}
