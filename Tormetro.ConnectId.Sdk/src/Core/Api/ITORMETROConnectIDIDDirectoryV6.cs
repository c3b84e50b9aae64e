namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// TORMETRO Connect ID sdk to manage IDs and be used as IDs directory.
    /// </summary>
    public interface ITORMETROConnectIDIDDirectoryV6 : System.IDisposable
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
        /// Gets the IFacility.
        /// </summary>
        IFacility Facility { get; }

        /// <summary>
        /// Gets the IOrganisation.
        /// </summary>
        IOrganisation Organisation { get; }

        /// <summary>
        /// Gets the IPerson.
        /// </summary>
        IPerson Person { get; }

        /// <summary>
        /// Gets the IDataHolder.
        /// </summary>
        IDataHolder DataHolder { get; }

    }
}
