/*
 * Exposes the person calls of the ID directory and owns the actor-details header name that the
 * facility and organisation classes reuse. Each method passes its required argument to
 * ApiOperation.Required and builds one ApiOperation from verb, path, optional body, force query
 * value and actor header. It registers a reply type for every status it expects with Reads and
 * sends the request with the HttpClient, BaseUri and serializer settings of Client. Client, set
 * once by the constructor, is the only state. The two person lookups that request typed header
 * objects use the generic SendAsync.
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
    /// Person operations of the ID directory. Each operation is one HTTP request; its reply body is
    /// read as the type named for the status code (Reads), which is what
    /// HttpOperationResponseExtensions and the error handlers look for: the result on success,
    /// the person on 301 (with X-Merged-Into), the duplicates on 409 where the service lists
    /// them, BadRequestResponseType on 400 and TooManyRequestsResponseType on 429.
    /// </summary>
    public class Person : IServiceOperations<TORMETROConnectIDIDDirectoryV6>, IPerson
    {
        /// <summary>
        /// Shared header name: Facility and Organisation read it as Person.ActorDetailsHeaderName,
        /// so changing it here changes the header of every call that takes xActorDetails. Being
        /// internal, it is not visible outside this assembly.
        /// </summary>
        internal const string ActorDetailsHeaderName = "X-Actor-Details";

        /// <summary>
        /// Initializes a new instance of the Person class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Person(TORMETROConnectIDIDDirectoryV6 client)
        {
            // Guarding here keeps Client non-null, since the setter is private and each operation
            // reads Client when it sends.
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
        /// 200 and 301 both yield a PersonType, so the body alone does not show which case
        /// occurred. The status and the PersonGetByPersonfifaidHeaders object returned through the
        /// generic SendAsync have to be checked as well.
        /// </summary>
        public Task<HttpOperationResponse<object, PersonGetByPersonfifaidHeaders>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(personTormetroId, "personTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "persons/" + ApiOperation.Escape(personTormetroId))
                .Reads<PersonType>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync<PersonGetByPersonfifaidHeaders>(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The Body type depends on the status: 200 gives a RegistrationType, while 301 gives a
        /// PersonType, not a registration. For an id X the path is "persons/" + Escape(X) +
        /// "/primaryDataProviderRegistration".
        /// </summary>
        public Task<HttpOperationResponse<object, PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders>> GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(personTormetroId, "personTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "persons/" + ApiOperation.Escape(personTormetroId) + "/primaryDataProviderRegistration")
                .Reads<RegistrationType>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync<PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders>(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Takes a GetDuplicatesRequestType wrapper with name hashes, person, optional organisation
        /// ids and local id. This differs from the facility and organisation duplicate checks,
        /// which post a bare entity. Only 200 is read.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(GetDuplicatesRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/duplicates")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<GetDuplicatesResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Looks up duplicates of a person by id. 200 gives
        /// GetDuplicatesOfRegisteredPersonResponseType and 301 gives a PersonType, so the Body type
        /// follows the status. The non-generic SendAsync is used, so no typed header object comes
        /// back with the 301.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetDuplicatesByTORMETROIdWithHttpMessagesAsync(GetDuplicatesByTORMETROIdRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/duplicatesByTormetroId")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<GetDuplicatesOfRegisteredPersonResponseType>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// 201 is read as RegisterResponseType, and 409 as GetDuplicatesResponseType, the same type
        /// persons/duplicates returns on 200.
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterWithHttpMessagesAsync(RegisterPersonRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<RegisterResponseType>(HttpStatusCode.Created)
                .Reads<GetDuplicatesResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Forcing is a separate path, "persons/force", rather than a force query value as in the
        /// other register and update calls. Only 201 is registered with Reads; no 409 reply type is
        /// mapped here.
        /// </summary>
        public Task<HttpOperationResponse<object>> ForceRegisterWithHttpMessagesAsync(RegisterPersonRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/force")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<RegisterResponseType>(HttpStatusCode.Created);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Takes force as a query value like the facility and organisation updates. 200 and 301 are
        /// both read as PersonType. 409 is read as GetDuplicatesOfRegisteredPersonResponseType
        /// rather than the GetDuplicatesResponseType that registration uses.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdatePersonByForceWithHttpMessagesAsync(UpdatePersonRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Put, "persons")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<PersonType>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved)
                .Reads<GetDuplicatesOfRegisteredPersonResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// 200 gives a PersonType; 409 gives ConflictResponseType, not a duplicates list.
        /// </summary>
        public Task<HttpOperationResponse<object>> MergeWithHttpMessagesAsync(MergePersonsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/merge")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<PersonType>(HttpStatusCode.OK)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same shape as MergeWithHttpMessagesAsync, with an UnmergePersonsRequestType body and the
        /// "persons/unmerge" path.
        /// </summary>
        public Task<HttpOperationResponse<object>> UnmergeWithHttpMessagesAsync(UnmergePersonsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/unmerge")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<PersonType>(HttpStatusCode.OK)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Answers 201 and 301 each with a PersonType and 409 with ConflictResponseType. POST on
        /// "persons/registrations" is used here, while the method below sends PUT to the same path.
        /// </summary>
        public Task<HttpOperationResponse<object>> AddRegistrationsByForceWithHttpMessagesAsync(AddRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/registrations")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<PersonType>(HttpStatusCode.Created)
                .Reads<PersonType>(HttpStatusCode.Moved)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// PUT counterpart of AddRegistrationsByForceWithHttpMessagesAsync on the same path, with
        /// the same reply types. It differs only in expecting 200 instead of 201 for success.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateRegistrationsByForceWithHttpMessagesAsync(UpdateRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Put, "persons/registrations")
                .WithBody(body)
                .WithQuery("force", force)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<PersonType>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved)
                .Reads<ConflictResponseType>(HttpStatusCode.Conflict);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Posts to the "persons/registrations/deactivate" sub-path and takes no force value. Only
        /// 200 is read, as BulkDeactivateRegistrationsResponseType.
        /// </summary>
        public Task<HttpOperationResponse<object>> BulkDeactivateRegistrationsWithHttpMessagesAsync(BulkDeactivateRegistrationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(body, "body");
            var operation = new ApiOperation(HttpMethod.Post, "persons/registrations/deactivate")
                .WithBody(body)
                .WithHeader(ActorDetailsHeaderName, xActorDetails)
                .Reads<BulkDeactivateRegistrationsResponseType>(HttpStatusCode.OK);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }

        /// <summary>
        /// 200 is read as a bare List&lt;string&gt; and 301 as a PersonType, so Body is either a
        /// list or a person depending on the status. No actor header is sent, and no typed header
        /// object is requested.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetMergedSecondaryTormetroIdsByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            ApiOperation.Required(personTormetroId, "personTormetroId");
            var operation = new ApiOperation(HttpMethod.Get, "persons/" + ApiOperation.Escape(personTormetroId) + "/mergedSecondaryIds")
                .Reads<List<string>>(HttpStatusCode.OK)
                .Reads<PersonType>(HttpStatusCode.Moved);
            return operation.SendAsync(Client.HttpClient, Client.BaseUri, Client.SerializationSettings, Client.DeserializationSettings, customHeaders, cancellationToken);
        }
    }
}
