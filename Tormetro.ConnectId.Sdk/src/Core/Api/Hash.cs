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
    /// Hash operations of the hashing service, one HTTP request each (see Person): the list of
    /// hashed names on 200.
    /// </summary>
    public class Hash : IServiceOperations<TORMETROConnectIDHashingV6>, IHash
    {
        /// <summary>
        /// Initializes a new instance of the Hash class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Hash(TORMETROConnectIDHashingV6 client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the TORMETROConnectIDHashingV6
        /// </summary>
        public TORMETROConnectIDHashingV6 Client { get; private set; }

        public Task<HttpOperationResponse<object>> ComputeByRequestWithHttpMessagesAsync(string lastName, string firstName = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (lastName == null)
            {
                throw new Microsoft.Rest.ValidationException(ValidationRules.CannotBeNull, "lastName");
            }
            var operation = new ApiOperation(HttpMethod.Post, "hashes")
                .WithBody(new ComputeRequestType(lastName, firstName))
                .Reads<List<HashedNameType>>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }
    }
}
