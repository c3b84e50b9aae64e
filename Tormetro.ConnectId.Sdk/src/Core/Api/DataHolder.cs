namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// Data-holder operations of the ID directory, one HTTP request each (see Person): the list of
    /// data holders on 200, an empty 202 when the claim is accepted, the person on 301 (with
    /// X-Merged-Into).
    /// </summary>
    public class DataHolder : IServiceOperations<TORMETROConnectIDIDDirectoryV6>, IDataHolder
    {
        /// <summary>
        /// Initializes a new instance of the DataHolder class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public DataHolder(TORMETROConnectIDIDDirectoryV6 client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the TORMETROConnectIDIDDirectoryV6
        /// </summary>
        public TORMETROConnectIDIDDirectoryV6 Client { get; private set; }

        public Task<HttpOperationResponse<object>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(personTormetroId, "personTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "dataHolders/" + ApiOperation.Escape(personTormetroId))
                .Reads<List<string>>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> ClaimByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(personTormetroId, "personTormetroId");
            var operation = new ApiOperation(HttpMethod.Post, "dataHolders/" + ApiOperation.Escape(personTormetroId) + "/claim")
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }
    }
}
