/*
 * Exposes the organisation calls of the ID directory. Each method checks its required argument
 * with ApiOperation.Required and describes the request as an ApiOperation: HTTP method, path,
 * optional body, force query value and actor header. It maps each expected status to a reply type
 * with Reads and sends the request through SendAsync, using the HttpClient, BaseUri and serializer
 * settings of Client. Client is the only state, set once in the constructor. Only the lookup by id
 * uses the generic SendAsync with a headers type; the rest return a plain
 * HttpOperationResponse<object>.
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
    /// Organisation operations of the ID directory. Each operation is one HTTP request; its reply
    /// body is read as the type named for the status code (Reads), which is what
    /// HttpOperationResponseExtensions and the error handlers look for: the result on success,
    /// the organisation on 301 (with X-Merged-Into), the duplicates on 409 of register and update,
    /// ConflictResponseType on 409 of merge and unmerge, BadRequestResponseType on 400 and
    /// TooManyRequestsResponseType on 429.
    /// </summary>
    public class Organisation : IServiceOperations<TORMETROConnectIDIDDirectoryV6>, IOrganisation
    {
        /// <summary>
        /// Initializes a new instance of the Organisation class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Organisation(TORMETROConnectIDIDDirectoryV6 client)
        {
            // Rejecting null here means every operation can read Client.HttpClient and the
            // settings without its own check.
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
        /// Both 200 and 301 are read as OrganisationLocalType, so the body alone does not tell the
        /// two cases apart and a caller has to look at the status. This is the only organisation
        /// call that also asks SendAsync for a typed header object,
        /// OrganisationGetByOrganisationfifaidHeaders.
        /// </summary>
        public Task<HttpOperationResponse<object, OrganisationGetByOrganisationfifaidHeaders>> GetByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(organisationTormetroId, "organisationTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "organisations/" + ApiOperation.Escape(organisationTormetroId))
                .Reads<OrganisationLocalType>(HttpStatusCode.OK)
                .Reads<OrganisationLocalType>(HttpStatusCode.Moved);
            return operation.SendAsync<OrganisationGetByOrganisationfifaidHeaders>(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Takes no id, body or actor header, so nothing goes through Required. Only 200 is read,
        /// as GetActingOrganisationsResponseType.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetActingOrganisationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var operation = new ApiOperation(HttpMethod.Get, "organisations/acting")
                .Reads<GetActingOrganisationsResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Posts the organisation itself, not a wrapper, and reads only 200, as
        /// GetOrganisationDuplicatesResponseType. The actor header name is shared with Person
        /// through Person.ActorDetailsHeaderName.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(OrganisationLocalType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/duplicates")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<GetOrganisationDuplicatesResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The result's Body is object because it depends on the status: 201 gives
        /// RegisterResponseType and 409 gives GetOrganisationDuplicatesResponseType. force defaults
        /// to false and is passed to WithQuery as "force"; the request differs in nothing else when
        /// it is true.
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterByForceWithHttpMessagesAsync(OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<RegisterResponseType>(HttpStatusCode.Created)
                .Reads<GetOrganisationDuplicatesResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Merge and unmerge share the path prefix, body style and reply types. 200 gives an
        /// OrganisationLocalType, and 409 gives a ConflictResponseType rather than a duplicates
        /// list.
        /// </summary>
        public Task<HttpOperationResponse<object>> MergeWithHttpMessagesAsync(MergeOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/merge")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<OrganisationLocalType>(HttpStatusCode.OK)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Mirror of MergeWithHttpMessagesAsync with an UnmergeOrganisationsRequestType body and
        /// the "organisations/unmerge" path; the same two statuses are read.
        /// </summary>
        public Task<HttpOperationResponse<object>> UnmergeWithHttpMessagesAsync(UnmergeOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/unmerge")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<OrganisationLocalType>(HttpStatusCode.OK)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Reads three statuses: 200 and 301 both as OrganisationLocalType, and 409 as
        /// GetOrganisationDuplicatesResponseType. The non-generic SendAsync is used, so unlike
        /// GetByOrganisationfifaidWithHttpMessagesAsync, no typed header object comes back with a
        /// 301 here.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateByForceWithHttpMessagesAsync(OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Put, "organisations")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<OrganisationLocalType>(HttpStatusCode.OK)
                .Reads<OrganisationLocalType>(HttpStatusCode.Moved)
                .Reads<GetOrganisationDuplicatesResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends a FindOrganisationsRequestType and reads only 200, as
        /// FindOrganisationsResponseType.
        /// </summary>
        public Task<HttpOperationResponse<object>> FindWithHttpMessagesAsync(FindOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/find")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<FindOrganisationsResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Uses POST with a request body to fetch the list. 200 is read as
        /// List&lt;OrganisationLocalType&gt;, so on success Body holds a bare list rather than a
        /// wrapper object.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetAllWithHttpMessagesAsync(GetAllOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/all")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<List<OrganisationLocalType>>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The path is "organisations/onboardedStatus", while the body and reply types are
        /// NationalAssociationsOnboardedRequestType and NationalAssociationsOnboardedResponseType.
        /// Only 200 is read.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetMemberAssociationsOnboardedStatusWithHttpMessagesAsync(NationalAssociationsOnboardedRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "organisations/onboardedStatus")
                .WithBody(body)
                .WithHeader(Person.ActorDetailsHeaderName, xActorDetails)
                .Reads<NationalAssociationsOnboardedResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// For an id X the request goes to "organisations/" + Escape(X) + "/memberAssociation". A
        /// 200 gives MemberAssociationResponseType but a 301 gives OrganisationLocalType, so the
        /// Body type changes with the status. No typed header object is requested.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(organisationTormetroId, "organisationTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "organisations/" + ApiOperation.Escape(organisationTormetroId) + "/memberAssociation")
                .Reads<MemberAssociationResponseType>(HttpStatusCode.OK)
                .Reads<OrganisationLocalType>(HttpStatusCode.Moved);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }
    }
}
