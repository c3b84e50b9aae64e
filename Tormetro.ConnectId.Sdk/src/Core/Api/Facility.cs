/*
 * Exposes the facility calls of the ID directory as thin methods that each describe one HTTP
 * request and hand it to ApiOperation to send. Every method follows the same order. It passes its
 * required argument to ApiOperation.Required and builds an ApiOperation from the HTTP method and a
 * relative path. It then adds the body, the force query value and the actor header as needed, and
 * registers a reply type per status with Reads. Last, it calls SendAsync with the HttpClient,
 * BaseUri and serializer settings taken from Client. The only state is Client, set once by the
 * constructor and shared by all calls.
 */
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
    /// Facility operations of the ID directory. Each operation is one HTTP request; its reply body
    /// is read as the type named for the status code (Reads), which is what
    /// HttpOperationResponseExtensions and the error handlers look for: the result on success,
    /// the duplicates on 409 of register and update, BadRequestResponseType on 400 and
    /// TooManyRequestsResponseType on 429.
    /// </summary>
    public class Facility : IServiceOperations<TORMETROConnectIDIDDirectoryV6>, IFacility
    {
        /// <summary>
        /// Initializes a new instance of the Facility class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Facility(TORMETROConnectIDIDDirectoryV6 client)
        {
            // Checking here keeps Client non-null for the object's lifetime, since its setter is
            // private and every operation reads Client when it sends.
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

        /// <summary>
        /// No body, query value or actor header is sent. The id goes through ApiOperation.Escape
        /// before it is appended, so the path is "facilities/" followed by whatever Escape returns
        /// for facilityTormetroId. Because the method is not async, anything Required raises comes
        /// out of this call itself, not out of the returned Task.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetByFacilityfifaidWithHttpMessagesAsync(string facilityTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(facilityTormetroId, "facilityTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "facilities/" + ApiOperation.Escape(facilityTormetroId))
                .Reads<FacilityLocalType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(FacilityLocalType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            // The facility itself is the body, with no request wrapper. The header name is
            // Person.ActorDetailsHeaderName, so renaming that constant changes this call too.
            var operation = new ApiOperation(HttpMethod.Post, "facilities/duplicates")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<GetFacilityDuplicatesResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Body of the result is typed object because its type follows the status: a 201 reply is
        /// read as RegisterResponseType and a 409 as GetFacilityDuplicatesResponseType. A caller
        /// has to look at the status before casting. force defaults to false and is handed to
        /// WithQuery under the name "force".
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterByForceWithHttpMessagesAsync(FacilityLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "facilities")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<RegisterResponseType>(HttpStatusCode.Created)
                .Reads<GetFacilityDuplicatesResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same path as registration but with PUT; 200 yields a FacilityLocalType and 409 the
        /// duplicates. Unlike the organisation and person updates, no 301 reply type is registered
        /// here.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateByForceWithHttpMessagesAsync(FacilityLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Put, "facilities")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<FacilityLocalType>(HttpStatusCode.OK)
                .Reads<GetFacilityDuplicatesResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends a FindFacilitiesRequestType rather than a facility, and only 200 is read, as
        /// FindFacilitiesResponseType.
        /// </summary>
        public Task<HttpOperationResponse<object>> FindWithHttpMessagesAsync(FindFacilitiesRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "facilities/find")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<FindFacilitiesResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }
    }
}
