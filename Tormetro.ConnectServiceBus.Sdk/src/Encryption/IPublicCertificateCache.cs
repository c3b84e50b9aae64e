namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines the public certificate cache
    /// </summary>
    public interface IPublicCertificateCache
    {
        /// <summary>
        /// Gets the specified queue identifier.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <returns>Task&lt;System.Byte[]&gt;.</returns>
        Task<byte[]> GetAsync(string queueIdentifier);
        /// <summary>
        /// Inserts the specified queue identifier.
        /// </summary>
        /// <param name="queueIdentifier">The queue identifier.</param>
        /// <param name="rawData">The raw data.</param>
        /// <returns>Task.</returns>
        Task InsertAsync(string queueIdentifier, byte[] rawData);
    }
}
