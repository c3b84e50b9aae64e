namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;
    /// <summary>
    /// TORMETRO Connect ID Hashing SDK for hashing personal information
    /// </summary>
    public interface ITORMETROConnectIDHashingV6 : System.IDisposable
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets json serialization settings.
        /// </summary>
        Newtonsoft.Json.JsonSerializerSettings SerializationSettings { get; }

        /// <summary>
        /// Gets json deserialization settings.
        /// </summary>
        Newtonsoft.Json.JsonSerializerSettings DeserializationSettings { get; }

        /// <summary>
        /// Gets the IHash.
        /// </summary>
        IHash Hash { get; }

    }
}
