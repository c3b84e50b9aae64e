/*
 * Asynchronously supplies X509 certificates in two groups: the single latest one, and an
 * enumerable of previous ones.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;

    public interface IPrivateKeyStorage
    {
        Task<X509Certificate2> GetLatestKeyAsync();
        Task<IEnumerable<X509Certificate2>> GetPreviousKeysAsync();
    }
}
