namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    /// <summary>
    /// Encrypts with the recipient queue's public certificate and decrypts with one's own private
    /// keys.
    /// </summary>
    public interface ICertificateBasedCryptographyService : IEncryptionService
    {
        /// <summary>
        /// The message is passed so a failure can name it.
        /// </summary>
        Task<byte[]> DecryptAsync(byte[] data, Message message);
    }
}
