namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    /// <summary>
    /// Interface IPublicCertificateSource
    /// </summary>
    public interface IPublicCertificateSource
    {
        /// <summary>
        /// Gets the specified queue identifier.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        Task<byte[]> GetAsync(string queueIdentifier);
    }
}
