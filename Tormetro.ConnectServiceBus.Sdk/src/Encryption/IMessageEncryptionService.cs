/*
 * Encrypts bytes for a queue identifier, yielding an EncryptionResult instead of plain bytes.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    public interface IMessageEncryptionService
    {
        Task<EncryptionResult> EncryptAsync(byte[] data, string queueIdentifier);
    }
}
