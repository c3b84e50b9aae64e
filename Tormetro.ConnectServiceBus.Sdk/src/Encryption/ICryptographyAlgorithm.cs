namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    /// <summary>
    /// One version of message encryption; the version travels with the message so the receiver
    /// picks the same algorithm to decrypt it.
    /// </summary>
    public interface ICryptographyAlgorithm : IMessageEncryptionService
    {
        int Version { get; }

        /// <summary>
        /// Reads the encryption properties from the message and returns the plain content.
        /// </summary>
        Task<byte[]> DecryptAsync(Message message);
    }
}
