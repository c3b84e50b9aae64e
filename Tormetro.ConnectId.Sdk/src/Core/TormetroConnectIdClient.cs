/*
 * Exposes the public ConnectID client. Each operation checks its arguments locally, then hands the
 * work to one of two service clients: a hashing client that turns person names into hashes, and an
 * ID-directory client that performs the reads, registrations, updates, merges and searches. The
 * constructors chain from environment and credentials down to an internal constructor, building
 * one authenticated API wrapper per service along the way. Person registration, person update with
 * names, and duplicate search by person data call the hashing client first and put its output into
 * the directory request; every other operation goes straight to the directory. Each delegating
 * call sits in a try block that logs the failure with identifying values and rethrows it, while
 * validation runs before the try, so argument errors reach the caller without being logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.Core.Authentication;
using Tormetro.ConnectId.Sdk.Core.Hashing;
using Tormetro.ConnectId.Sdk.Core.IdDirectory;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk.Core
{
    /// <summary>
    /// The first seven person methods are virtual, so a subclass can replace them. The merge and
    /// unmerge person methods, and every organisation, facility, registration and lookup method,
    /// are not virtual.
    /// </summary>
    public class TormetroConnectIdClient : ITormetroConnectIdClient
    {
        /// <summary>
        /// Used here only inside catch blocks. On the public construction path, the same logger is
        /// also handed to both service clients.
        /// </summary>
        private readonly ILogger logger;
        /// <summary>
        /// Built once per instance from the resolved schema directory. It is shared by the
        /// organisation, facility, find-organisations and find-facilities validators, so all of
        /// them check values against the same schema data.
        /// </summary>
        private readonly XsdSchemaValuesResolver xsdSchemaValuesResolver;

        /// <summary>
        /// Readonly and assigned only in the internal constructor, so each instance keeps the same
        /// pair of service clients for its whole life.
        /// </summary>
        internal readonly IHashingServiceClient HashingServiceClient;
        internal readonly IIdDirectoryServiceClient IdDirectoryServiceClient;

        /// <summary>
        /// Instantiate TormetroConnectIdClient with dependency introduction
        /// Internal for testing purposes
        /// </summary>
        /// <param name="hashingServiceClient"></param>
        /// <param name="idDirectoryServiceClient"></param>
        /// <param name="logger"></param>
        /// <param name="xsdFilesDirectoryResolver"></param>
        internal TormetroConnectIdClient(
            IHashingServiceClient hashingServiceClient,
            IIdDirectoryServiceClient idDirectoryServiceClient,
            ILogger logger,
            IDirectoryResolver xsdFilesDirectoryResolver = null)
        {
            // Every construction path ends here. The public path arrives with both service clients
            // already built and authenticated.
            HashingServiceClient = hashingServiceClient;
            IdDirectoryServiceClient = idDirectoryServiceClient;
            this.logger = logger;
            // The directory is resolved once, at construction. A null resolver falls back to a new
            // XsdSchemasDirectoryResolver.
            this.xsdSchemaValuesResolver = new XsdSchemaValuesResolver((xsdFilesDirectoryResolver ?? new XsdSchemasDirectoryResolver()).GetDirectory());
        }

        /// <summary>
        /// Expose pubic TormetroConnectIdClient constructor
        /// </summary>
        /// <param name="connectIdEnvironment"></param>
        /// <param name="clientCredentials"></param>
        /// <param name="logger"></param>
        /// <param name="actorResolver"></param>
        /// <param name="hashedPersonProcessor"></param>
        /// <param name="xsdFilesDirectoryResolver"></param>
        public TormetroConnectIdClient(
            ConnectIdEnvironment connectIdEnvironment,
            ClientCredentials clientCredentials,
            ILogger logger,
            IActorResolver actorResolver = null,
            IHashedPersonProcessor hashedPersonProcessor = null,
            IDirectoryResolver xsdFilesDirectoryResolver = null)
            : this(
                connectIdEnvironment,
                new AuthenticationInformation(ConnectIdAuthenticationResourceBuilder.ForHashing(connectIdEnvironment.Code), clientCredentials, connectIdEnvironment.Tenant),
                new AuthenticationInformation(ConnectIdAuthenticationResourceBuilder.ForIdDirectory(connectIdEnvironment.Code), clientCredentials, connectIdEnvironment.Tenant),
                logger,
                actorResolver ?? SimpleActorResolver.Empty(),
                hashedPersonProcessor ?? new HashedPersonTypeHashingProcessor(),
                xsdFilesDirectoryResolver)
        {
        }

        /// <summary>
        /// Middle link of the public chain. It receives two AuthenticationInformation objects that
        /// share the client credentials and tenant but target different resources, one for hashing
        /// and one for the ID directory. The actor resolver and hashed-person processor have
        /// already been defaulted by the public constructor. The XSD resolver is defaulted only for
        /// the ID-directory client. The raw value, possibly null, goes on to the internal
        /// constructor, which applies its own default, so null input produces two separate
        /// XsdSchemasDirectoryResolver instances.
        /// </summary>
        private TormetroConnectIdClient(
            ConnectIdEnvironment connectIdEnvironment,
            AuthenticationInformation hashingAuthenticationInformation,
            AuthenticationInformation idDirectoryAuthenticationInformation,
            ILogger logger,
            IActorResolver actorResolver,
            IHashedPersonProcessor hashedPersonProcessor,
            IDirectoryResolver xsdFilesDirectoryResolver)
            : this(
                BuildHashingServiceClient(connectIdEnvironment, hashingAuthenticationInformation, logger),
                BuildIdDirectoryService(connectIdEnvironment, idDirectoryAuthenticationInformation, actorResolver, hashedPersonProcessor, logger, xsdFilesDirectoryResolver ?? new XsdSchemasDirectoryResolver()),
                logger,
                xsdFilesDirectoryResolver)
        {
        }

        /// <summary>
        /// Static because it is called from a constructor initializer, where instance members
        /// cannot be reached. It wraps the hashing API, pointed at the environment's hashing URL
        /// and authenticated through its own delegating handler, in a client made by the factory
        /// method.
        /// </summary>
        private static HashingServiceClient BuildHashingServiceClient(ConnectIdEnvironment connectIdEnvironment, AuthenticationInformation authenticationInformation, ILogger logger)
        {
            return Hashing.HashingServiceClient.CreateClient(
                new Api.TORMETROConnectIDHashingV6(
                    connectIdEnvironment.HashingServiceUrl,
                    new AuthenticationDelegatingHandler(authenticationInformation)),
                logger);
        }

        /// <summary>
        /// Static for the same constructor-initializer reason. It points the directory API at the
        /// environment's directory URL with its own delegating handler. It then passes the actor
        /// resolver, hashed-person processor, logger and XSD resolver through to the factory
        /// method.
        /// </summary>
        private static IIdDirectoryServiceClient BuildIdDirectoryService(ConnectIdEnvironment connectIdEnvironment, AuthenticationInformation authenticationInformation, IActorResolver actorResolver, IHashedPersonProcessor hashedPersonProcessor, ILogger logger, IDirectoryResolver xsdFilesDirectoryResolver)
        {
            return IdDirectory.IdDirectoryServiceClient.CreateClient(
                new Api.TORMETROConnectIDIDDirectoryV6(
                    connectIdEnvironment.IdDirectoryUrl,
                    new AuthenticationDelegatingHandler(authenticationInformation)),
                actorResolver,
                hashedPersonProcessor,
                logger,
                xsdFilesDirectoryResolver);
        }

        /// <summary>
        /// Sets the shape most methods below follow. The ID is validated before the try, so an
        /// invalid ID throws without being logged. The directory call is awaited with
        /// ConfigureAwait(false), so the continuation does not go back to the caller's
        /// synchronization context. On failure the ID is logged and the exception is rethrown with
        /// throw;, which keeps its original stack trace.
        /// </summary>
        public virtual async Task<Api.Models.PersonType> GetPersonAsync(string uniqueTormetroId)
        {
            TormetroIdValidator.Validate(uniqueTormetroId, nameof(uniqueTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetPersonAsync(uniqueTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get person {uniqueTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Same validate, delegate, log-and-rethrow shape as GetPersonAsync. The directory's
        /// registration result is returned as-is.
        /// </summary>
        public virtual async Task<Api.Models.RegistrationType> GetPrimaryDataProviderRegistrationType(string uniqueTormetroId)
        {
            TormetroIdValidator.Validate(uniqueTormetroId, nameof(uniqueTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetPrimaryDataProviderRegistrationAsync(uniqueTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get primary data provider for {uniqueTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Searches with hashed names plus the unhashed Person part of personData. personData is
        /// validated before the try, so invalid data throws without a log entry.
        /// </summary>
        public virtual async Task<IEnumerable<Api.Models.PersonDuplicateType>> GetDuplicatesAsync(
            PersonData personData,
            IReadOnlyCollection<string> organisationsIds = null)
        {
            PersonDataValidator.Validate(personData);

            try
            {
                // Duplicate search hashes with readOnly set to true, while
                // registration and update pass false; keep the flags apart when changing any of
                // these paths, since the hashes for a search and for a stored record are built
                // differently.
                var nameTypes = await HashingServiceClient.ComputeHashesAsync(personData.Names, readOnly: true).ConfigureAwait(false);
                var duplicatesResult = await IdDirectoryServiceClient.GetPersonDuplicatesAsync(
                        request: new Api.Models.GetDuplicatesRequestType(
                            nameTypes,
                            personData.Person,
                            (organisationsIds ?? Enumerable.Empty<string>()).ToList(),
                            null))
                    .ConfigureAwait(false);
                // Only the Duplicates collection is returned; the rest of the response is dropped.
                return duplicatesResult.Duplicates;
            }
            catch (Exception e)
            {
                // The null-conditional stops the logging line itself from throwing when personData
                // is null. The data is written as JSON here, whereas the registration path logs
                // personData through its string conversion.
                logger.Error(e, $"Failed to get duplicates for {personData?.ToJsonString()}");
                throw;
            }
        }

        /// <summary>
        /// Searches by an existing person ID instead of by person data, so no hashing call is made.
        /// It returns the whole response rather than only a duplicate list. A null
        /// trusted-organisation list becomes an empty list, as in GetDuplicatesAsync.
        /// </summary>
        public virtual async Task<Api.Models.GetDuplicatesOfRegisteredPersonResponseType> GetDuplicatesExceptTrustedKnownDuplicates(
            string personTormetroId,
            IReadOnlyCollection<string> trustedOrganisationsIds = null)
        {
            TormetroIdValidator.Validate(personTormetroId, nameof(personTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetPersonDuplicatesAsync(
                        new Api.Models.GetDuplicatesByTORMETROIdRequestType(
                            personTormetroId,
                            (trustedOrganisationsIds ?? Enumerable.Empty<string>()).ToList()))
                    .ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get duplicates except trusted known duplicates of {personTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// This method is not async, so a validation failure throws on the call itself rather than
        /// inside a returned task. Valid data is passed on, and the task from
        /// RegisterPersonInternalAsync is returned directly.
        /// </summary>
        public virtual Task<string> RegisterPersonAsync(PersonData personData, string personLocalId = null)
        {
            PersonDataValidator.Validate(personData);

            return RegisterPersonInternalAsync(personData, personLocalId, false);
        }

        /// <summary>
        /// Identical to RegisterPersonAsync except that forceRegister is true. That selects the
        /// directory's force-register call and adds "force" to the log wording.
        /// </summary>
        public virtual Task<string> ForceRegisterPersonAsync(PersonData personData, string personLocalId = null)
        {
            PersonDataValidator.Validate(personData);

            return RegisterPersonInternalAsync(personData, personLocalId, true);
        }

        /// <summary>
        /// Sends only what is given: names are hashed when present, while date of birth and gender
        /// are copied as they are. forceUpdate is passed straight to the directory and also chooses
        /// the log wording.
        /// </summary>
        public virtual async Task<Api.Models.PersonType> UpdatePersonAsync(
            string tormetroId,
            IReadOnlyCollection<PersonName> names = null,
            DateTime? dateOfBirth = null,
            string gender = null,
            bool forceUpdate = false)
        {
            // Rejects an update that changes nothing. The guard throws only when names is null or
            // empty and both dateOfBirth and gender are null. For example, names = [], dateOfBirth
            // = null and gender = "F" passes, but all three absent throws ArgumentException before
            // the try, so it is not logged.
            if (names == null || !names.Any())
            {
                if (!dateOfBirth.HasValue && gender == null) // This differs from SRS2 because from V6 DateOfBirth and gender are optional, when not in the config
                {
                    throw new ArgumentException("At least one of parameters 'names', 'dateOfBirth', 'gender' is required.");
                }
            }

            try
            {
                // A null date of birth or gender is placed in the request unchanged; the request
                // is built inside the try, so any failure from here on is logged.
                var request = new Api.Models.UpdatePersonRequestType
                                  {
                                      PersonId = tormetroId,
                                      DateOfBirth = dateOfBirth,
                                      Gender = gender
                                  };

                // Repeats the emptiness check so the hashing call is skipped when only date of
                // birth or gender change, leaving NameHashes unset. Names are hashed with readOnly
                // false, as in registration.
                if (names != null && names.Any())
                {
                    request.NameHashes = await HashingServiceClient.ComputeHashesAsync(names, readOnly: false).ConfigureAwait(false);
                }

                return await IdDirectoryServiceClient.UpdatePersonAsync(request, forceUpdate).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // With forceUpdate = true the message reads "Failed to force update person …";
                // with false it reads "Failed to update person …".
                logger.Error(e, $"Failed to {ForceToString(forceUpdate, "update")} person {tormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Same validate-then-delegate shape as GetPersonAsync, applied to an organisation ID.
        /// </summary>
        public async Task<Api.Models.OrganisationLocalType> GetOrganisationAsync(string organisationTormetroId)
        {
            TormetroIdValidator.Validate(organisationTormetroId, nameof(organisationTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetOrganisationAsync(organisationTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get organisation {organisationTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Checks the organisation against schema values from xsdSchemaValuesResolver before the
        /// try. It then registers, passing force unchanged, and returns only UniqueTormetroId from
        /// the result.
        /// </summary>
        public async Task<string> RegisterOrganisationAsync(
            Api.Models.OrganisationLocalType organisation,
            bool force = false)
        {
            OrganisationLocalTypeValidator.Validate(organisation, this.xsdSchemaValuesResolver);

            try
            {
                var result = await IdDirectoryServiceClient.RegisterOrganisationAsync(organisation, force).ConfigureAwait(false);
                return result.UniqueTormetroId;
            }
            catch (Exception e)
            {
                // Names the organisation by its international name, falling back to the short
                // name. If both are null, the interpolation inserts an empty string and the
                // message ends after "organisation ".
                var organisationName = organisation.InternationalName ?? organisation.InternationalShortName;
                logger.Error(e, $"Failed to {ForceToString(force, "register")} organisation {organisationName}");
                throw;
            }
        }

        /// <summary>
        /// Uses the same validator as registration, so a record that would be rejected for
        /// registration is also rejected for a duplicate search. Only the Duplicates collection of
        /// the response is returned.
        /// </summary>
        public async Task<IEnumerable<Api.Models.OrganisationLocalType>> GetOrganisationDuplicatesAsync(Api.Models.OrganisationLocalType organisation)
        {
            OrganisationLocalTypeValidator.Validate(organisation, this.xsdSchemaValuesResolver);

            try
            {
                var duplicatesResult = await IdDirectoryServiceClient.GetOrganisationDuplicatesAsync(organisation).ConfigureAwait(false);
                return duplicatesResult.Duplicates;
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get organisation duplicates of {organisation}");
                throw;
            }
        }

        /// <summary>
        /// The IDs are checked primary first, so an invalid primary throws before the secondary is
        /// examined. The same primary-then-secondary order is kept in the directory call.
        /// </summary>
        public async Task<Api.Models.OrganisationLocalType> MergeOrganisationsAsync(
            string primaryOrganisationTormetroId,
            string secondaryOrganisationTormetroId)
        {
            TormetroIdValidator.Validate(primaryOrganisationTormetroId, nameof(primaryOrganisationTormetroId));
            TormetroIdValidator.Validate(secondaryOrganisationTormetroId, nameof(secondaryOrganisationTormetroId));

            try
            {
                return await IdDirectoryServiceClient.MergeOrganisations(primaryOrganisationTormetroId, secondaryOrganisationTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to merge organisations {primaryOrganisationTormetroId} (Primary) and {secondaryOrganisationTormetroId} (Secondary)");
                throw;
            }
        }

        /// <summary>
        /// Mirrors the merge: same two checks in the same order, with the IDs passed to the
        /// directory in primary-then-secondary order.
        /// </summary>
        public async Task<Api.Models.OrganisationLocalType> UnmergeOrganisationsAsync(
            string primaryOrganisationTormetroId,
            string secondaryOrganisationTormetroId)
        {
            TormetroIdValidator.Validate(primaryOrganisationTormetroId, nameof(primaryOrganisationTormetroId));
            TormetroIdValidator.Validate(secondaryOrganisationTormetroId, nameof(secondaryOrganisationTormetroId));

            try
            {
                return await IdDirectoryServiceClient.UnmergeOrganisations(primaryOrganisationTormetroId, secondaryOrganisationTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to unmerge organisations {primaryOrganisationTormetroId} (Primary) and {secondaryOrganisationTormetroId} (Secondary)");
                throw;
            }
        }

        /// <summary>
        /// Person counterpart of the organisation merge. Both IDs are validated, primary first,
        /// before the try.
        /// </summary>
        public async Task<Api.Models.PersonType> MergePersonsAsync(
            string primaryPersonId,
            string secondaryPersonId)
        {
            TormetroIdValidator.Validate(primaryPersonId, nameof(primaryPersonId));
            TormetroIdValidator.Validate(secondaryPersonId, nameof(secondaryPersonId));

            try
            {
                return await IdDirectoryServiceClient.MergePersons(primaryPersonId, secondaryPersonId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to merge persons {primaryPersonId} (Primary) and {secondaryPersonId} (Secondary)");
                throw;
            }
        }

        /// <summary>
        /// Person counterpart of the organisation unmerge, with the same two checks and the same
        /// argument order.
        /// </summary>
        public async Task<Api.Models.PersonType> UnmergePersonsAsync(
            string primaryPersonId,
            string secondaryPersonId)
        {
            TormetroIdValidator.Validate(primaryPersonId, nameof(primaryPersonId));
            TormetroIdValidator.Validate(secondaryPersonId, nameof(secondaryPersonId));

            try
            {
                return await IdDirectoryServiceClient.UnmergePersons(primaryPersonId, secondaryPersonId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to unmerge persons {primaryPersonId} (Primary) and {secondaryPersonId} (Secondary)");
                throw;
            }
        }

        /// <summary>
        /// Runs the schema validation first and then checks OrganisationTORMETROId. An organisation
        /// accepted for registration must therefore also carry an ID that TormetroIdValidator
        /// accepts. The parameter name is passed as a literal because the ID is a property, not an
        /// argument.
        /// </summary>
        public async Task<Api.Models.OrganisationLocalType> UpdateOrganisationAsync(
            Api.Models.OrganisationLocalType organisation,
            bool force = false)
        {
            OrganisationLocalTypeValidator.Validate(organisation, this.xsdSchemaValuesResolver);
            TormetroIdValidator.Validate(organisation.OrganisationTORMETROId, "OrganisationTORMETROId");

            try
            {
                return await IdDirectoryServiceClient.UpdateOrganisationAsync(organisation, force).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to {ForceToString(force, "update")} the organisation {organisation.OrganisationTORMETROId}");
                throw;
            }
        }

        /// <summary>
        /// Facility counterpart of RegisterOrganisationAsync. It has the same validation before the
        /// try, the same name fallback in the log and returns only UniqueTormetroId.
        /// </summary>
        public async Task<string> RegisterFacilityAsync(
            Api.Models.FacilityLocalType facility,
            bool force = false)
        {
            FacilityLocalTypeValidator.Validate(facility, this.xsdSchemaValuesResolver);

            try
            {
                var result = await IdDirectoryServiceClient.RegisterFacilityAsync(facility, force).ConfigureAwait(false);
                return result.UniqueTormetroId;
            }
            catch (Exception e)
            {
                var facilityName = facility.InternationalName ?? facility.InternationalShortName;
                logger.Error(e, $"Failed to {ForceToString(force, "register")} facility {facilityName}");
                throw;
            }
        }

        /// <summary>
        /// Same validator as facility registration; only the Duplicates collection is returned.
        /// </summary>
        public async Task<IEnumerable<Api.Models.FacilityLocalType>> GetFacilityDuplicatesAsync(Api.Models.FacilityLocalType facility)
        {
            FacilityLocalTypeValidator.Validate(facility, this.xsdSchemaValuesResolver);

            try
            {
                var duplicatesResult = await IdDirectoryServiceClient.GetFacilityDuplicatesAsync(facility).ConfigureAwait(false);
                return duplicatesResult.Duplicates;
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get duplicates for facility {facility}");
                throw;
            }
        }

        /// <summary>
        /// Same validate-then-delegate shape as GetOrganisationAsync, for a facility ID.
        /// </summary>
        public async Task<Api.Models.FacilityLocalType> GetFacilityAsync(string facilityTormetroId)
        {
            TormetroIdValidator.Validate(facilityTormetroId, nameof(facilityTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetFacilityAsync(facilityTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get facility {facilityTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Facility counterpart of UpdateOrganisationAsync. It runs schema validation, then checks
        /// FacilityTORMETROId, and the log names the facility by that ID.
        /// </summary>
        public async Task<Api.Models.FacilityLocalType> UpdateFacilityAsync(
            Api.Models.FacilityLocalType facilityType,
            bool force = false)
        {
            FacilityLocalTypeValidator.Validate(facilityType, this.xsdSchemaValuesResolver);
            TormetroIdValidator.Validate(facilityType.FacilityTORMETROId, "FacilityTORMETROId");

            try
            {
                return await IdDirectoryServiceClient.UpdateFacilityAsync(facilityType, force).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to {ForceToString(force, "update")} the facility {facilityType.FacilityTORMETROId}");
                throw;
            }
        }

        /// <summary>
        /// The request is validated before the try. Here force is required rather than defaulted,
        /// and it goes both to the directory and into the log wording.
        /// </summary>
        public async Task<Api.Models.PersonType> AddRegistrations(Api.Models.AddRegistrationsRequestType request, bool force)
        {
            AddRegistrationsRequestTypeValidator.Validate(request);

            try
            {
                return await IdDirectoryServiceClient.AddRegistrations(request, force).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to {ForceToString(force, "add")} registrations: {request}");
                throw;
            }
        }

        /// <summary>
        /// Same shape as AddRegistrations, with its own request validator. With force = true the
        /// log says "force update".
        /// </summary>
        public async Task<Api.Models.PersonType> UpdateRegistrations(Api.Models.UpdateRegistrationsRequestType request, bool force)
        {
            UpdateRegistrationsRequestTypeValidator.Validate(request);

            try
            {
                return await IdDirectoryServiceClient.UpdateRegistrations(request, force).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to {ForceToString(force, "update")} registrations: {request}");
                throw;
            }
        }

        /// <summary>
        /// Takes no force flag and returns the directory's full response. The request is written to
        /// the log through its string conversion.
        /// </summary>
        public async Task<Api.Models.BulkDeactivateRegistrationsResponseType> BulkDeactivateRegistrations(Api.Models.BulkDeactivateRegistrationsRequestType request)
        {
            BulkDeactivateRegistrationsRequestTypeValidator.Validate(request);

            try
            {
                return await IdDirectoryServiceClient.BulkDeactivateRegistrations(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to bulk deactivate registrations: {request}");
                throw;
            }
        }

        /// <summary>
        /// The request validator is given the same schema resolver as the organisation validators,
        /// so search criteria are checked against the same schema values.
        /// </summary>
        public async Task<Api.Models.FindOrganisationsResponseType> FindOrganisations(Api.Models.FindOrganisationsRequestType request)
        {
            FindOrganisationsRequestTypeValidator.Validate(request, this.xsdSchemaValuesResolver);

            try
            {
                return await IdDirectoryServiceClient.FindOrganisations(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to find organisations: {request}");
                throw;
            }
        }

        /// <summary>
        /// Facility counterpart of FindOrganisations, again validated against the shared schema
        /// resolver.
        /// </summary>
        public async Task<Api.Models.FindFacilitiesResponseType> FindFacilities(Api.Models.FindFacilitiesRequestType request)
        {
            FindFacilitiesRequestTypeValidator.Validate(request, this.xsdSchemaValuesResolver);

            try
            {
                return await IdDirectoryServiceClient.FindFacilities(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to find facilities: {request}");
                throw;
            }
        }

        /// <summary>
        /// The catch lists the requested IDs joined by a comma and a space. For IDs A and B, the
        /// message contains "[A, B]".
        /// </summary>
        public async Task<Api.Models.NationalAssociationsOnboardedResponseType> GetNationalAssociationsOnboardedStatus(Api.Models.NationalAssociationsOnboardedRequestType request)
        {
            NationalAssociationsOnboardedRequestTypeValidator.Validate(request);

            try
            {
                return await IdDirectoryServiceClient.GetNationalAssociationsOnboardedStatus(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to verify if organisations [{string.Join(", ", request.NationalAssociationsTormetroIds)}] are onboarded");
                throw;
            }
        }

        /// <summary>
        /// Takes no input, so nothing is validated, and any failure is logged with a fixed message.
        /// </summary>
        public async Task<Api.Models.NationalAssociationsOnboardedResponseType> GetAllNationalAssociationsOnboardedStatus()
        {
            try
            {
                return await IdDirectoryServiceClient.GetAllNationalAssociationsOnboardedStatus().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, "Failed to verify National Associations onboarded status");
                throw;
            }
        }

        /// <summary>
        /// The organisation ID is validated before the try, as in the other single-ID lookups.
        /// </summary>
        public async Task<Api.Models.MemberAssociationResponseType> GetMemberAssociationForTormetroId(string organisationTormetroId)
        {
            TormetroIdValidator.Validate(organisationTormetroId, nameof(organisationTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetMemberAssociationForTormetroId(organisationTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get Member Associations for {organisationTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// No ID check runs before the call, so any failure here passes through the catch and is
        /// logged, whatever its cause. The directory call returns no value to pass back.
        /// </summary>
        public async Task RegisterAsDataHolderOfPerson(string personTormetroId)
        {
            try
            {
                await IdDirectoryServiceClient.RegisterAsDataHolderOfPerson(personTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to register as data holder of person {personTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Like RegisterAsDataHolderOfPerson, there is no local ID check. The directory's
        /// collection is returned as-is.
        /// </summary>
        public async Task<IReadOnlyCollection<string>> GetDataHoldersOfPerson(string personTormetroId)
        {
            try
            {
                return await IdDirectoryServiceClient.GetDataHoldersOfPerson(personTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get Data Holders of person {personTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Validated like the other ID lookups. The secondary IDs the directory reports for the
        /// person are returned unchanged.
        /// </summary>
        public async Task<IReadOnlyCollection<string>> GetMergedSecondaryTormetroIdsForPerson(string personTormetroId)
        {
            TormetroIdValidator.Validate(personTormetroId, nameof(personTormetroId));

            try
            {
                return await IdDirectoryServiceClient.GetMergedSecondaryTormetroIdsForPerson(personTormetroId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Failed to get merged secondary TORMETRO IDs for {personTormetroId}");
                throw;
            }
        }

        /// <summary>
        /// Shared body of both registration methods; both callers validate personData first. The
        /// hashing call is awaited inside the request's constructor arguments, so names are hashed
        /// before the request exists. The request carries the hashes, the unhashed Person part and
        /// the optional local ID.
        /// </summary>
        private async Task<string> RegisterPersonInternalAsync(PersonData personData, string personLocalId, bool forceRegister)
        {
            try
            {
                var request = new Api.Models.RegisterPersonRequestType(
                    await HashingServiceClient.ComputeHashesAsync(personData.Names, readOnly: false).ConfigureAwait(false),
                    personData.Person,
                    personLocalId);

                // forceRegister picks one of two directory calls. Both results expose
                // UniqueTormetroId, which becomes the method's value.
                var result = forceRegister
                    ? await IdDirectoryServiceClient.ForceRegisterPersonAsync(request).ConfigureAwait(false)
                    : await IdDirectoryServiceClient.RegisterPersonAsync(request).ConfigureAwait(false);

                return result.UniqueTormetroId;
            }
            catch (Exception e)
            {
                // Logs personData through its string conversion, unlike the JSON form used in
                // GetDuplicatesAsync. A null local ID prints as empty after "= ".
                logger.Error(e, $"Failed to {ForceToString(forceRegister, "register")} person {personData} with local ID = {personLocalId}");
                throw;
            }
        }

        /// <summary>
        /// Builds the verb for log messages. (true, "register") gives "force register", and (false,
        /// "register") gives "register".
        /// </summary>
        private static string ForceToString(bool force, string operationName)
        {
            return force ? "force " + operationName : operationName;
        }
    }
}
