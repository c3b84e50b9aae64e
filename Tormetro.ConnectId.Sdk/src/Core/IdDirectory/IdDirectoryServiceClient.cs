/*
 * Wraps four ID Directory API wrappers (person, organisation, facility, data holder) behind one
 * async client. Nearly every public method follows the same path: validate the input, log at Debug
 * level, await the matching API call, then pass the response to ExtractResult or HandleResponse
 * with one expected status code and, for some calls, a list of error handlers. The shared state is
 * set once in the constructor and only read afterwards: the wrappers, the logger, the actor
 * resolver, a registration processor and a schema-values resolver built from the XSD directory.
 * Most calls that write data, along with the find and onboarded-status queries, also send the
 * acting user from ResolveActorEncoded. Person registrations are validated first and then passed
 * through the registration processor. Because the constructor is internal, CreateClient is how
 * code outside the assembly builds an instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Microsoft.Rest;
using Newtonsoft.Json;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using GetDuplicatesRequestTypeValidator = Tormetro.ConnectId.Sdk.Core.ApiModelValidation.GetDuplicatesRequestTypeValidator;
using Tormetro.ConnectId.Sdk.Core.ErrorHandlers;
using OrganisationLocalTypeValidator = Tormetro.ConnectId.Sdk.Core.ApiModelValidation.OrganisationLocalTypeValidator;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    /// <summary>
    /// Client for the ID Directory service. Each call validates its input before any request is
    /// sent, logs the request and response, and turns the HTTP response into a result only when the
    /// expected status code comes back; known error bodies go to the listed handlers.
    /// </summary>
    public class IdDirectoryServiceClient : IIdDirectoryServiceClient
    {
        /// <summary>
        /// These fields are protected and readonly, so a subclass that overrides the virtual
        /// registration methods can reuse the wrappers, but only this class's constructor can
        /// assign them. PersonApi serves every person call here, including person merges, duplicate
        /// searches, registrations and merged-id lookups.
        /// </summary>
        protected readonly IPerson PersonApi;
        /// <summary>
        /// Besides organisation records, this wrapper also serves the onboarded-status,
        /// acting-organisation and member-association queries.
        /// </summary>
        protected readonly IOrganisation OrganisationApi;
        protected readonly IFacility FacilityApi;
        /// <summary>
        /// Only the two data-holder methods near the end use this wrapper, and both pass it a
        /// person id.
        /// </summary>
        protected readonly IDataHolder DataHolderApi;
        /// <summary>
        /// Every log call in this class is at Debug level. Request and response objects are passed
        /// either as extra arguments or through string interpolation.
        /// </summary>
        protected readonly ILogger Logger;
        /// <summary>
        /// This resolver is asked again on every call that sends an actor; its answer is never
        /// stored.
        /// </summary>
        protected readonly IActorResolver ActorResolver;
        /// <summary>
        /// This is not a constructor argument. The constructor builds it from the hashed-person
        /// processor, so a subclass sees the adapter and cannot reassign it, since readonly fields
        /// can only be set in this class's constructor.
        /// </summary>
        protected readonly IRegisterPersonRequestProcessor RegisterPersonRequestProcessor;

        /// <summary>
        /// One instance is shared by every validator that needs schema values: organisation,
        /// facility, and the two find requests. It is built from the directory that is read once at
        /// construction.
        /// </summary>
        private readonly XsdSchemaValuesResolver xsdSchemaValuesResolver;


        /// <summary>
        /// Every dependency is required and checked up front, so a missing one fails here rather
        /// than on the first call.
        /// </summary>
        internal IdDirectoryServiceClient(IPerson personApi, IOrganisation organisationApi, IFacility facilityApi,
            IDataHolder dataHolderApi, ILogger logger, IActorResolver actorResolver,
            IHashedPersonProcessor hashedPersonProcessor, IDirectoryResolver xsdFilesDirectoryResolver)
        {
            // The checks run in parameter order, so when several arguments are null the exception
            // names the first one. No field is assigned until all eight checks pass.
            if (personApi == null) throw new ArgumentNullException(nameof(personApi));
            if (organisationApi == null) throw new ArgumentNullException(nameof(organisationApi));
            if (facilityApi == null) throw new ArgumentNullException(nameof(facilityApi));
            if (dataHolderApi == null) throw new ArgumentNullException(nameof(dataHolderApi));
            if (logger == null) throw new ArgumentNullException(nameof(logger));
            if (actorResolver == null) throw new ArgumentNullException(nameof(actorResolver));
            if (hashedPersonProcessor == null) throw new ArgumentNullException(nameof(hashedPersonProcessor));
            if (xsdFilesDirectoryResolver == null) throw new ArgumentNullException(nameof(xsdFilesDirectoryResolver));

            // hashedPersonProcessor and xsdFilesDirectoryResolver are not stored. They are only
            // used below to build the processor adapter and the schema resolver.
            PersonApi = personApi;
            OrganisationApi = organisationApi;
            FacilityApi = facilityApi;
            DataHolderApi = dataHolderApi;
            Logger = logger;
            ActorResolver = actorResolver;

            // The XSD directory is resolved once and reused by every organisation and facility
            // validation for the life of this client.
            xsdSchemaValuesResolver = new XsdSchemaValuesResolver(xsdFilesDirectoryResolver.GetDirectory());
            // Person registration requests always go through this processor before sending; it
            // wraps the hashed-person processor.
            RegisterPersonRequestProcessor = new RegisterPersonRequestProcessorAdapter(hashedPersonProcessor);
        }

        /// <summary>
        /// Builds all four API wrappers over the same generated directory client, so they share its
        /// connection settings.
        /// </summary>
        public static IdDirectoryServiceClient CreateClient(TORMETROConnectIDIDDirectoryV6 idDirectory,
            IActorResolver actorResolver, IHashedPersonProcessor hashedPersonProcessor, ILogger logger,
            IDirectoryResolver xsdFilesDirectoryResolver)
        {
            // personApi is typed as the concrete Person while the other three are typed as
            // interfaces. All four end up in interface-typed fields, so the difference has no
            // effect. Each wrapper receives the same idDirectory instance.
            var personApi = new Person(idDirectory);
            IOrganisation organisationApi = new Organisation(idDirectory);
            IFacility facilityApi = new Facility(idDirectory);
            IDataHolder dataHolderApi = new DataHolder(idDirectory);

            // The argument order differs from CreateClient's own parameters: logger moves ahead of
            // actorResolver to match the internal constructor.
            return new IdDirectoryServiceClient(personApi, organisationApi, facilityApi, dataHolderApi, logger,
                actorResolver, hashedPersonProcessor, xsdFilesDirectoryResolver);
        }

        /// <summary>
        /// Resolves the acting user on each call rather than caching it, so a resolver that changes
        /// its answer is honoured per request.
        /// </summary>
        private string ResolveActorEncoded()
        {
            // This is called once per sending method, inside that method's argument list. Methods
            // that send no actor, such as the plain Get lookups, never reach the resolver. A
            // non-ASCII actor such as "é" is UTF-8 bytes C3 A9, which encode as "w6k=".
            var actor = ActorResolver.Resolve();


            // An empty or null actor is passed through unchanged, so the header is omitted rather
            // than sent as an encoded empty value; any other actor goes as Base64 of its UTF-8
            // bytes, e.g. "ab" becomes "YWI=", which keeps non-ASCII characters intact in a
            // header.
            return string.IsNullOrEmpty(actor) ? actor : Convert.ToBase64String(Encoding.UTF8.GetBytes(actor));
        }


        #region Person methods

        /// <summary>
        /// A read-only lookup that sends only the id and no actor. Error responses are offered to
        /// PersonMergedExceptionHandler.
        /// </summary>
        public async Task<PersonType> GetPersonAsync(string uniqueTormetroId)
        {
            // Every method names its one accepted success code; any other status goes to the error
            // handlers or fails extraction.
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            // Validation runs before any logging or network call. Because the method is async, a
            // failed check surfaces as a faulted Task when awaited, not as a throw from the call
            // itself; the same holds for every async method below.
            TormetroIdValidator.Validate(uniqueTormetroId, nameof(uniqueTormetroId));

            Logger.Debug("Getting person with the id: " + uniqueTormetroId);
            // ConfigureAwait(false) lets the rest of the method, including ExtractResult, continue
            // without returning to the caller's synchronization context. Every await in this class
            // does the same.
            var response = await PersonApi.GetByPersonfifaidWithHttpMessagesAsync(uniqueTormetroId)
                .ConfigureAwait(false);

            // The response is logged before extraction, so a response that then fails the status
            // check still appears in the log.
            Logger.Debug("Received response from the ID Directory service", response);
            return
                response.ExtractResult<PersonType>(statusCodeRequired,
                new IErrorResponseHandler[]
                {
                    new PersonMergedExceptionHandler()
                }
                );
        }

        /// <summary>
        /// This has the same shape as GetPersonAsync, with the same merge handler, but the body is
        /// read as a RegistrationType.
        /// </summary>
        public async Task<RegistrationType> GetPrimaryDataProviderRegistrationAsync(string uniqueTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            TormetroIdValidator.Validate(uniqueTormetroId, nameof(uniqueTormetroId));

            Logger.Debug("Getting primary data provider registration for person with id: " + uniqueTormetroId);
            var response = await PersonApi.GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(uniqueTormetroId)
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);

            return
                response.ExtractResult<RegistrationType>(statusCodeRequired,
                new IErrorResponseHandler[]
                {
                    new PersonMergedExceptionHandler()
                }
                );
        }

        /// <summary>
        /// This is one of two GetPersonDuplicatesAsync overloads. C# picks it for a
        /// GetDuplicatesRequestType argument, and it returns a different response type from the
        /// overload that takes a request keyed by an existing id.
        /// </summary>
        public async Task<GetDuplicatesResponseType> GetPersonDuplicatesAsync(GetDuplicatesRequestType request)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            // The validator name comes from the using alias at the top of the file. The alias pins
            // it to the ApiModelValidation namespace, so a type of the same name in another
            // imported namespace cannot be picked instead.
            GetDuplicatesRequestTypeValidator
                .Validate(request);
            Logger.Debug("Getting duplicates for a person: {0}", request);

            var response = await PersonApi.GetDuplicatesWithHttpMessagesAsync(request).ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service {0}", response);
            // No handler list is passed, so any status other than 200 is dealt with only inside
            // ExtractResult itself.
            return
                response.ExtractResult<GetDuplicatesResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// This overload is selected by a GetDuplicatesByTORMETROIdRequestType argument and has its
        /// own validator and endpoint. It also sends no actor.
        /// </summary>
        public async Task<GetDuplicatesOfRegisteredPersonResponseType> GetPersonDuplicatesAsync(
            GetDuplicatesByTORMETROIdRequestType requestType)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            GetDuplicatesByTORMETROIdRequestTypeValidator.Validate(requestType);

            Logger.Debug("Getting duplicates for a person, request: {0}", requestType);

            var response = await PersonApi.GetDuplicatesByTORMETROIdWithHttpMessagesAsync(requestType)
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service {0}", response);
            return
                response.ExtractResult<GetDuplicatesOfRegisteredPersonResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// Virtual so a subclass can change how registration is sent; the success code is 201
        /// Created, not 200.
        /// </summary>
        public virtual async Task<RegisterResponseType> RegisterPersonAsync(RegisterPersonRequestType requestType)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Created;
            // The validator sees the request exactly as the caller built it. The registration
            // processor runs only afterwards, so validation never checks the processed form that
            // is actually sent.
            RegisterPersonRequestTypeValidator.Validate(requestType);

            Logger.Debug("Registering a person {0}", requestType);
            // Arguments are evaluated left to right, so Process runs before the actor is resolved.
            // If Process throws, the resolver is not called and nothing is sent.
            var response = await PersonApi
                .RegisterWithHttpMessagesAsync(RegisterPersonRequestProcessor.Process(requestType),
                    ResolveActorEncoded()).ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service {0}", response);

            // DuplicatedPersonFoundHandler is offered the error responses of this endpoint only;
            // the other person calls use different handlers or none.
            return
                response.ExtractResult<RegisterResponseType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicatedPersonFoundHandler()
                });
        }

        /// <summary>
        /// Same validation and preprocessing as RegisterPersonAsync, but it calls the force
        /// endpoint and has no duplicate handler.
        /// </summary>
        public virtual async Task<RegisterResponseType> ForceRegisterPersonAsync(RegisterPersonRequestType requestType)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Created;
            RegisterPersonRequestTypeValidator.Validate(requestType);

            Logger.Debug("Force registering a person {0}", requestType);
            // An override of either virtual registration method must call
            // RegisterPersonRequestProcessor.Process itself to keep the same preprocessing,
            // because the field is reachable but cannot be replaced.
            var response = await PersonApi
                .ForceRegisterWithHttpMessagesAsync(RegisterPersonRequestProcessor.Process(requestType),
                    ResolveActorEncoded()).ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service: {0}", response);
            return
                response.ExtractResult<RegisterResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// When forceUpdate is false, a change that makes the person look like another registered
        /// person is raised through the duplicate handler.
        /// </summary>
        public async Task<PersonType> UpdatePersonAsync(UpdatePersonRequestType request, bool forceUpdate)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            UpdatePersonRequestTypeValidator.Validate(request);

            // request.PersonId is read only after validation. It is concatenated into the message,
            // so a null id would log as an empty string.
            Logger.Debug("Updating person with the id: " + request.PersonId);
            // forceUpdate is forwarded unchanged as the endpoint's flag; this client never
            // branches on it.
            var response = await PersonApi
                .UpdatePersonByForceWithHttpMessagesAsync(request, forceUpdate, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service: {0}", response);
            // DuplicateOfRegisteredPersonFoundHandler differs from the
            // DuplicatedPersonFoundHandler used on registration, matching the two duplicate-search
            // overloads above.
            return
                response.ExtractResult<PersonType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicateOfRegisteredPersonFoundHandler()
                });
        }

        /// <summary>
        /// Adding registrations answers 201 Created, while UpdateRegistrations answers 200 OK.
        /// </summary>
        public async Task<PersonType> AddRegistrations(AddRegistrationsRequestType request, bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Created;
            AddRegistrationsRequestTypeValidator.Validate(request);

            Logger.Debug("Adding registrations: {0}", request);

            // Neither registration-list method logs the response; the Debug line before the call
            // is its only log entry. The force flag and the actor are both forwarded as given.
            var response = await PersonApi.AddRegistrationsByForceWithHttpMessagesAsync(request, force,
                ResolveActorEncoded()).ConfigureAwait(false);
            return
                response.ExtractResult<PersonType>(statusCodeRequired);
        }

        public async Task<PersonType> UpdateRegistrations(UpdateRegistrationsRequestType request, bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            UpdateRegistrationsRequestTypeValidator.Validate(request);

            Logger.Debug("Updating registrations: {0}", request);

            // As in AddRegistrations, force passes straight through and no handlers are added. Any
            // non-200 answer is therefore dealt with only inside ExtractResult.
            var response =
                await PersonApi.UpdateRegistrationsByForceWithHttpMessagesAsync(request, force, ResolveActorEncoded())
                    .ConfigureAwait(false);

            return
                response.ExtractResult<PersonType>(statusCodeRequired);
        }

        public async Task<BulkDeactivateRegistrationsResponseType> BulkDeactivateRegistrations(
            BulkDeactivateRegistrationsRequestType request)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            BulkDeactivateRegistrationsRequestTypeValidator.Validate(request);

            // Only a fixed message is logged, so the batch contents never reach the log from this
            // method, and the response is not logged either.
            Logger.Debug("Bulk deactivating registrations.");

            // The whole request goes in one call with the actor. Handling of individual entries is
            // left to the server and to the response type.
            var response =
                await PersonApi.BulkDeactivateRegistrationsWithHttpMessagesAsync(request, ResolveActorEncoded())
                    .ConfigureAwait(false);

            return
                response.ExtractResult<BulkDeactivateRegistrationsResponseType>(statusCodeRequired);
        }

        #endregion


        #region Organisation

        public async Task<OrganisationLocalType> GetOrganisationAsync(string organisationTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            TormetroIdValidator.Validate(organisationTormetroId, nameof(organisationTormetroId));

            Logger.Debug("Getting organisation with id: " + organisationTormetroId);
            var response = await OrganisationApi.GetByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId)
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service: {0}", response);


            // OrganisationMergedExceptionHandler plays the same role here that
            // PersonMergedExceptionHandler plays for person lookups.
            return
                response.ExtractResult<OrganisationLocalType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new OrganisationMergedExceptionHandler()
                });
        }

        public async Task<RegisterResponseType> RegisterOrganisationAsync(OrganisationLocalType organisationType,
            bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Created;

            // Organisation input is checked against values read from the XSD files as well as by
            // the model validator.
            OrganisationLocalTypeValidator.Validate(organisationType, xsdSchemaValuesResolver);

            Logger.Debug("Registering an organisation: {0}", organisationType);
            // force only reaches the server. The client-side validation above runs whether or not
            // it is set, so force cannot skip that validation.
            var response = await OrganisationApi.RegisterByForceWithHttpMessagesAsync(organisationType, force,
                ResolveActorEncoded()).ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service: {0}", response);
            // A 201 Created answer yields the new registration. Error bodies are offered to
            // DuplicatedOrganisationFoundHandler.
            return
                response.ExtractResult<RegisterResponseType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicatedOrganisationFoundHandler()
                });
        }

        /// <summary>
        /// Primary and secondary order matters: the secondary is merged into the primary, and the
        /// primary organisation is returned.
        /// </summary>
        public async Task<OrganisationLocalType> MergeOrganisations(string primaryOrganisationTormetroId,
            string secondaryOrganisationTormetroId)
        {
            // The constant is named expectedStatusCode here and in the other three merge methods,
            // but it has the same role as statusCodeRequired elsewhere.
            const HttpStatusCode expectedStatusCode = HttpStatusCode.OK;

            // Each id is checked on its own, primary first, so when both are invalid the primary's
            // error is the one raised. Nothing here rejects the same id being given twice.
            TormetroIdValidator.Validate(primaryOrganisationTormetroId, nameof(primaryOrganisationTormetroId));
            TormetroIdValidator.Validate(secondaryOrganisationTormetroId, nameof(secondaryOrganisationTormetroId));

            // Only the two ids go into the request body; the actor is passed separately as the
            // second argument of the API call.
            var mergeOrganisationsRequestType = new MergeOrganisationsRequestType
            {
                SecondaryOrganisationTORMETROId = secondaryOrganisationTormetroId,
                PrimaryOrganisationTORMETROId = primaryOrganisationTormetroId
            };

            // For example, primary "A1" and secondary "B2" log as "Merging organisations: A1
            // (Primary) and B2 (Secondary)".
            Logger.Debug(
                "Merging organisations: " + primaryOrganisationTormetroId + " (Primary) and " +
                secondaryOrganisationTormetroId + " (Secondary)");
            var response = await OrganisationApi
                .MergeWithHttpMessagesAsync(mergeOrganisationsRequestType, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);

            // ConflictResponseHandler is the only handler on all four merge and unmerge calls, for
            // organisations and persons alike.
            return
                response.ExtractResult<OrganisationLocalType>(expectedStatusCode, new IErrorResponseHandler[]
                {
                    new ConflictResponseHandler()
                });
        }

        /// <summary>
        /// Takes the same primary and secondary pair as the merge it undoes.
        /// </summary>
        public async Task<OrganisationLocalType> UnmergeOrganisations(string primaryOrganisationTormetroId,
            string secondaryOrganisationTormetroId)
        {
            const HttpStatusCode expectedStatusCode = HttpStatusCode.OK;

            TormetroIdValidator.Validate(primaryOrganisationTormetroId, nameof(primaryOrganisationTormetroId));
            TormetroIdValidator.Validate(secondaryOrganisationTormetroId, nameof(secondaryOrganisationTormetroId));

            // This request has the same two fields as the merge request and is filled the same
            // way, so callers keep the primary and secondary roles from the merge.
            var unmergeOrganisationsRequestType = new UnmergeOrganisationsRequestType
            {
                SecondaryOrganisationTORMETROId = secondaryOrganisationTormetroId,
                PrimaryOrganisationTORMETROId = primaryOrganisationTormetroId
            };

            Logger.Debug(
                "Unmerging organisations: " + primaryOrganisationTormetroId + " (Primary) and " +
                secondaryOrganisationTormetroId + " (Secondary)");

            // Like the merge, this sends the actor and expects 200 OK.
            var response = await OrganisationApi
                .UnmergeWithHttpMessagesAsync(unmergeOrganisationsRequestType, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);

            return
                response.ExtractResult<OrganisationLocalType>(expectedStatusCode, new IErrorResponseHandler[]
                {
                    new ConflictResponseHandler()
                });
        }

        /// <summary>
        /// Primary and secondary order matters for persons too; the primary person is returned
        /// after the merge.
        /// </summary>
        public async Task<PersonType> MergePersons(string primaryPersonId, string secondaryPersonId)
        {
            const HttpStatusCode expectedStatusCode = HttpStatusCode.OK;

            TormetroIdValidator.Validate(primaryPersonId, nameof(primaryPersonId));
            TormetroIdValidator.Validate(secondaryPersonId, nameof(secondaryPersonId));

            // The person request mirrors the organisation one, but uses the person id fields.
            var mergePersonsRequestType = new MergePersonsRequestType
            {
                SecondaryPersonTORMETROId = secondaryPersonId,
                PrimaryPersonTORMETROId = primaryPersonId
            };

            // For example, "P1" and "P2" log as "Merging persons: P1 (Primary) and P2
            // (Secondary)".
            Logger.Debug("Merging persons: " + primaryPersonId + " (Primary) and " + secondaryPersonId + " (Secondary)");

            var response = await PersonApi
                .MergeWithHttpMessagesAsync(mergePersonsRequestType, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);

            return
                response.ExtractResult<PersonType>(expectedStatusCode, new IErrorResponseHandler[]
                {
                    new ConflictResponseHandler()
                });
        }

        /// <summary>
        /// Undoes a person merge; takes the same primary and secondary pair that was merged.
        /// </summary>
        public async Task<PersonType> UnmergePersons(string primaryPersonId, string secondaryPersonId)
        {
            const HttpStatusCode expectedStatusCode = HttpStatusCode.OK;

            TormetroIdValidator.Validate(primaryPersonId, nameof(primaryPersonId));
            TormetroIdValidator.Validate(secondaryPersonId, nameof(secondaryPersonId));

            // These are the same two ids as in MergePersons, copied into the unmerge request type.
            var unmergeRequestType = new UnmergePersonsRequestType
            {
                SecondaryPersonTORMETROId = secondaryPersonId,
                PrimaryPersonTORMETROId = primaryPersonId
            };

            Logger.Debug("Unmerging persons: " + primaryPersonId + " (Primary) and " + secondaryPersonId + " (Secondary)");

            var response = await PersonApi
                .UnmergeWithHttpMessagesAsync(unmergeRequestType, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);

            return
                response.ExtractResult<PersonType>(expectedStatusCode, new IErrorResponseHandler[]
                {
                    new ConflictResponseHandler()
                });
        }

        /// <summary>
        /// The update needs the organisation's own id, which is checked after the model validation.
        /// </summary>
        public async Task<OrganisationLocalType> UpdateOrganisationAsync(OrganisationLocalType organisation, bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            OrganisationLocalTypeValidator.Validate(organisation, xsdSchemaValuesResolver);
            // This runs after the model validator, so a request that fails both checks reports the
            // model error first. The id is read straight from the organisation object.
            TormetroIdValidator.Validate(organisation.OrganisationTORMETROId, nameof(organisation.OrganisationTORMETROId));

            Logger.Debug("Updating an organisation", organisation);
            // force is forwarded with the actor. Client-side validation has already run in full
            // whether force is true or false.
            var response =
                await OrganisationApi.UpdateByForceWithHttpMessagesAsync(organisation, force, ResolveActorEncoded())
                    .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);
            // Update uses the same DuplicatedOrganisationFoundHandler as organisation
            // registration.
            return
                response.ExtractResult<OrganisationLocalType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicatedOrganisationFoundHandler()
                });
        }

        #endregion

        #region Facility

        /// <summary>
        /// A likely duplicate is raised through the duplicate handler unless force lets the request
        /// override it.
        /// </summary>
        public async Task<RegisterResponseType> RegisterFacilityAsync(FacilityLocalType facilityType, bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Created;
            // Like the organisation validator, this one takes the shared XSD resolver, so schema
            // values are read from the one directory chosen at construction.
            FacilityLocalTypeValidator.Validate(facilityType, xsdSchemaValuesResolver);

            Logger.Debug("Registering a facility", facilityType);
            // force is forwarded unchanged; the validation above still applies when it is true.
            var response =
                await FacilityApi.RegisterByForceWithHttpMessagesAsync(facilityType, force, ResolveActorEncoded())
                    .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);
            return
                response.ExtractResult<RegisterResponseType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicatedFacilityFoundHandler()
                });
        }

        public async Task<FacilityLocalType> GetFacilityAsync(string facilityId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            TormetroIdValidator.Validate(facilityId, nameof(facilityId));

            Logger.Debug("Getting facility with id: " + facilityId);
            var response = await FacilityApi.GetByFacilityfifaidWithHttpMessagesAsync(facilityId)
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service", response);
            // No handler list is passed here, unlike the person and organisation lookups, which
            // each add a merge handler.
            return
                response.ExtractResult<FacilityLocalType>(statusCodeRequired);
        }

        /// <summary>
        /// The facility id is required on update though not on registration, since it names the
        /// record to change.
        /// </summary>
        public async Task<FacilityLocalType> UpdateFacilityAsync(FacilityLocalType facility, bool force)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            FacilityLocalTypeValidator.Validate(facility, xsdSchemaValuesResolver);
            // The facility id is checked after the model validator, as in UpdateOrganisationAsync.
            TormetroIdValidator.Validate(facility.FacilityTORMETROId, nameof(facility.FacilityTORMETROId));

            // The interpolation calls facility.ToString(), so what is logged depends on the
            // model's ToString.
            Logger.Debug($"Updating a facility: {facility}");
            var response =
                await FacilityApi.UpdateByForceWithHttpMessagesAsync(facility, force, ResolveActorEncoded())
                    .ConfigureAwait(false);

            Logger.Debug($"Received response from the ID Directory service: {response}");
            return
                response.ExtractResult<FacilityLocalType>(statusCodeRequired, new IErrorResponseHandler[]
                {
                    new DuplicatedFacilityFoundHandler()
                });
        }

        #endregion


        public async Task<FindOrganisationsResponseType> FindOrganisations(FindOrganisationsRequestType request)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            // The find validators also take the XSD resolver, so search values are checked against
            // the same schema values as registrations.
            FindOrganisationsRequestTypeValidator.Validate(request, xsdSchemaValuesResolver);

            Logger.Debug($"Searching for organisations: {request}");
            // A search is read-only but still sends the actor, unlike the Get methods.
            var response = await OrganisationApi.FindWithHttpMessagesAsync(request, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug($"Received response from the ID Directory service: {response}");
            return
                response.ExtractResult<FindOrganisationsResponseType>(statusCodeRequired);
        }

        public async Task<FindFacilitiesResponseType> FindFacilities(FindFacilitiesRequestType request)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            FindFacilitiesRequestTypeValidator.Validate(request, xsdSchemaValuesResolver);

            Logger.Debug($"Searching for facilities: {request}");
            // This follows the same validate, log, send and extract steps as FindOrganisations,
            // through FacilityApi.
            var response = await FacilityApi.FindWithHttpMessagesAsync(request, ResolveActorEncoded())
                .ConfigureAwait(false);

            Logger.Debug($"Received response from the ID Directory service: {response}");
            return
                response.ExtractResult<FindFacilitiesResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// Takes no input; the acting identity comes from the credentials the client was created
        /// with.
        /// </summary>
        public async Task<GetActingOrganisationsResponseType> GetActingOrganisations()
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            Logger.Debug("Getting acting organisations for current user/application");

            // There is no input to validate and no actor is passed; the call takes no arguments.
            var response = await OrganisationApi.GetActingOrganisationsWithHttpMessagesAsync()
                .ConfigureAwait(false);

            // Only a fixed message is logged here; the response object itself is not passed to the
            // logger.
            Logger.Debug("Received acting organisations for current user/application");

            return response.ExtractResult<GetActingOrganisationsResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// This method is not async, so the ArgumentNullException below is thrown directly from the
        /// call, before any Task exists, unlike validation failures in the async methods.
        /// </summary>
        public Task<NationalAssociationsOnboardedResponseType> GetNationalAssociationsOnboardedStatus(
            NationalAssociationsOnboardedRequestType request)
        {
            // Both a null request and an empty id list are rejected, and both raise
            // ArgumentNullException naming the request; callers that want every association use
            // GetAllNationalAssociationsOnboardedStatus instead.
            if (request?.NationalAssociationsTormetroIds == null || request.NationalAssociationsTormetroIds.Count == 0)
                throw new ArgumentNullException(nameof(request));

            // For ids "X" and "Y" the message reads "Verifying organisations [X, Y] onboarded
            // status".
            Logger.Debug("Verifying organisations [" + string.Join(", ", request.NationalAssociationsTormetroIds) +
                         "] onboarded status");
            // The helper's Task is returned without an await, so this method adds no async state
            // machine of its own.
            return VerifyNationalAssociationsOnboardedStatus(request);
        }

        /// <summary>
        /// This is also not async: it builds an empty request and returns the helper's Task
        /// directly.
        /// </summary>
        public Task<NationalAssociationsOnboardedResponseType> GetAllNationalAssociationsOnboardedStatus()
        {
            // An empty request with no ids is sent on purpose here, because this path stands for
            // all national associations.
            var request = new NationalAssociationsOnboardedRequestType();

            Logger.Debug("Verifying all National Associations onboarded status");

            return VerifyNationalAssociationsOnboardedStatus(request);
        }

        /// <summary>
        /// Only validates and searches; nothing is registered by this call.
        /// </summary>
        public async Task<GetFacilityDuplicatesResponseType> GetFacilityDuplicatesAsync(
            FacilityLocalType facilityType)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            FacilityLocalTypeValidator.Validate(facilityType, xsdSchemaValuesResolver);

            Logger.Debug("Getting duplicates for a facility: {0}", facilityType);

            // The call sends no actor and no force flag, and only the duplicate search takes
            // place.
            var response = await FacilityApi.GetDuplicatesWithHttpMessagesAsync(facilityType).ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service {0}", response);
            return
                response.ExtractResult<GetFacilityDuplicatesResponseType>(statusCodeRequired);
        }

        public async Task<GetOrganisationDuplicatesResponseType> GetOrganisationDuplicatesAsync(
            OrganisationLocalType organisationType)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            OrganisationLocalTypeValidator.Validate(organisationType, xsdSchemaValuesResolver);

            Logger.Debug("Getting duplicates for an organisation: {0}", organisationType);

            // The organisation is validated with the same schema values as on registration, and no
            // actor is sent.
            var response = await OrganisationApi.GetDuplicatesWithHttpMessagesAsync(organisationType)
                .ConfigureAwait(false);

            Logger.Debug("Received response from the ID Directory service {0}", response);
            return
                response.ExtractResult<GetOrganisationDuplicatesResponseType>(statusCodeRequired);
        }

        public async Task<MemberAssociationResponseType> GetMemberAssociationForTormetroId(string organisationTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;
            TormetroIdValidator.Validate(organisationTormetroId, nameof(organisationTormetroId));

            Logger.Debug("Getting Member Association for " + organisationTormetroId);
            var response = await OrganisationApi
                .GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId)
                .ConfigureAwait(false);

            // This line runs after the response arrives but before the status check, so it is
            // logged even when extraction then fails.
            Logger.Debug("Receiving Member Association for " + organisationTormetroId);
            return response.ExtractResult<MemberAssociationResponseType>(statusCodeRequired);
        }

        /// <summary>
        /// Lists the ids of bodies that hold this person's data.
        /// </summary>
        public async Task<List<string>> GetDataHoldersOfPerson(string personTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            TormetroIdValidator.Validate(personTormetroId, nameof(personTormetroId));

            Logger.Debug("Getting data holders for `" + personTormetroId + "`");

            // No actor is sent and no handlers are passed; any non-200 status is dealt with only
            // inside ExtractResult.
            var response = await DataHolderApi.GetByPersonfifaidWithHttpMessagesAsync(personTormetroId)
                .ConfigureAwait(false);

            // The body is read as a plain list of id strings.
            return
                response.ExtractResult<List<string>>(statusCodeRequired);
        }

        /// <summary>
        /// Success here is 202 Accepted: the claim is queued rather than completed when the call
        /// returns.
        /// </summary>
        public async Task RegisterAsDataHolderOfPerson(string personTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.Accepted;

            TormetroIdValidator.Validate(personTormetroId, nameof(personTormetroId));

            Logger.Debug("Registering as data holder of person `" + personTormetroId + "`");

            // The claim sends no actor. Nothing is returned to the caller, so the outcome is
            // whatever HandleResponse does with the 202 status and the merge handler.
            var response = await DataHolderApi.ClaimByPersonfifaidWithHttpMessagesAsync(personTormetroId)
                .ConfigureAwait(false);

            // The accepted response carries no body, so a placeholder body is set before
            // HandleResponse.
            response.Body = new PersonType();
            // Only the status code and error handlers matter here: success means 202 Accepted, and
            // a merged person is reported through the merge handler.
            response.HandleResponse(statusCodeRequired, new IErrorResponseHandler[]
            {
                new PersonMergedExceptionHandler()
            });
        }

        public async Task<IReadOnlyCollection<string>> GetMergedSecondaryTormetroIdsForPerson(string personTormetroId)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            TormetroIdValidator.Validate(personTormetroId, nameof(personTormetroId));

            Logger.Debug("Getting merged secondary TORMETRO IDs for person `" + personTormetroId + "`");

            // No merge handler is passed here, unlike GetPersonAsync.
            var response = await PersonApi.GetMergedSecondaryTormetroIdsByPersonfifaidWithHttpMessagesAsync(personTormetroId).ConfigureAwait(false);

            // The result is exposed as a read-only collection of ids.
            return response.ExtractResult<IReadOnlyCollection<string>>(statusCodeRequired);
        }


        /// <summary>
        /// Both onboarded-status entry points funnel through here so the request validation and the
        /// expected 200 OK stay in one place.
        /// </summary>
        private async Task<NationalAssociationsOnboardedResponseType> VerifyNationalAssociationsOnboardedStatus(
            NationalAssociationsOnboardedRequestType request)
        {
            const HttpStatusCode statusCodeRequired = HttpStatusCode.OK;

            // Validation runs here rather than in the public methods, so the empty request built
            // for the all-associations case must also pass this validator.
            NationalAssociationsOnboardedRequestTypeValidator
                .Validate(request);
            // The actor is resolved only after validation, so an invalid request never reaches the
            // resolver or the network.
            var response = await
                OrganisationApi
                    .GetMemberAssociationsOnboardedStatusWithHttpMessagesAsync(request, ResolveActorEncoded())
                    .ConfigureAwait(false);
            // Only the response is logged here; the two callers have already logged which ids were
            // requested.
            Logger.Debug($"Received response from the ID Directory service: {response}");
            return
                response.ExtractResult<NationalAssociationsOnboardedResponseType>(statusCodeRequired);
        }
    }
}
