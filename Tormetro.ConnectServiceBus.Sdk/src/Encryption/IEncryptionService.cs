/*
 * Asynchronously turns raw bytes plus a queue identifier into encrypted bytes.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    public interface IEncryptionService
    {
        Task<byte[]> EncryptAsync(byte[] data, string queueIdentifier);
    }
}
