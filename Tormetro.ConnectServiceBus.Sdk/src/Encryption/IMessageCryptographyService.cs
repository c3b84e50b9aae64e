namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    /// <summary>
    /// Encrypts content for a queue and decrypts received messages.
    /// </summary>
    public interface IMessageCryptographyService : IMessageEncryptionService
    {
        Task<byte[]> DecryptAsync(Message message);
    }
}
