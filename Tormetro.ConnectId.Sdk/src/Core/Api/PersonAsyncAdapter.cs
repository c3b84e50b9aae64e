namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using Tormetro.ConnectId.Sdk.Core.IdDirectory;

    /// <summary>
    /// Adapter for persons: lookups and duplicate searches use the plain client, while every write
    /// (register, forced register, update, merge, unmerge, registration changes) is started and
    /// then finished through an operation id.
    /// </summary>
    public class PersonAsyncAdapter : IPerson
    {
        /// <summary>
        /// Handles the lookup and duplicate searches, which complete in one request.
        /// </summary>
        private readonly IPerson personOperations;
        /// <summary>
        /// Handles the write operations, each paired with a finish-by-operation-id call.
        /// </summary>
        private readonly IPersonAsync personAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        /// <summary>
        /// Arguments are stored without checks; a null dependency fails only when a method that
        /// uses it runs.
        /// </summary>
        public PersonAsyncAdapter(IPerson person, IPersonAsync personAsync, AsyncApiCaller asyncApiCaller)
        {
            this.personOperations = person;
            this.personAsyncOperations = personAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        /// <summary>
        /// Get person associated with a TORMETRO ID
        /// </summary>
        /// <param name='personTormetroId'>
        /// Person Tormetro Id
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object, PersonGetByPersonfifaidHeaders>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The typed response headers are kept by returning the plain client's response
            // unchanged.
            return await this.personOperations.GetByPersonfifaidWithHttpMessagesAsync(personTormetroId, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Perform search and search result processing steps based on
        /// request parameters:
        /// - searching through person name codes
        /// - searching using wildcards
        /// - filtering by organisation
        /// {consider only persons affiliated with organisations that
        /// represent the strict intersection between user filter and
        /// the organisations that the client is provisioned to see}
        /// - filtering out duplicate records
        /// - removing "add-ness" of a result object
        /// Request parameters combination restrictions:
        /// - HashedFirstName cannot be null when its Last name
        /// counterpart is provided
        /// - BirthDate or MergedPersonsConnectId parameters cannot be
        /// null when either name counterpart is provided
        /// - LocalOrganisationNumber requires the respective
        /// LocalFacilityNumber (and not vice versa)
        /// - if MergedPersonsConnectId, FilterDuplicates must be false
        /// </summary>
        /// <param name='request'>
        /// Request object with search criteria
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> GetDuplicatesByRequestWithHttpMessagesAsync(GetDuplicatesRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request-combination rules listed above, such as a hashed first name being
            // required with a last name, are checked by the server, not by this adapter.
            return await this.personOperations.GetDuplicatesByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Perform duplicate search based on request parameters using
        /// TORMETRO Id and FirstName or LastName
        /// </summary>
        /// <param name='request'>
        /// Request object with search criteria
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> GetDuplicatesByTORMETROIdByRequestWithHttpMessagesAsync(GetDuplicatesByTORMETROIdRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Duplicate search by TORMETRO id completes in one request and goes straight to the
            // plain client.
            return await this.personOperations.GetDuplicatesByTORMETROIdByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Registers a new person in ID Directory and returns its
        /// GUID identifier
        /// </summary>
        /// <param name='request'>
        /// The person type to be registered
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> RegisterByRequestWithHttpMessagesAsync(RegisterPersonRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The normal registration path, which includes validation and the duplicate check; it
            // is started with the request and finished by operation id.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.RegisterByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Registers a new person in ID Directory without payload
        /// validation and duplicate search.
        /// Call this method in case you've already determined that
        /// the person is not duplicate or knowingly
        /// want to register a person without performing the check
        /// </summary>
        /// <param name='request'>
        /// The person type to be registered
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> ForceRegisterByRequestWithHttpMessagesAsync(RegisterPersonRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forced registration has its own finish endpoint; pairing it with the normal register
            // finish call would look up the wrong operation.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.ForceRegisterByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.ForceRegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Updates an existing person in ID Directory
        /// </summary>
        /// <param name='request'>
        /// The person info to be updated.
        /// </param>
        /// <param name='force'>
        /// whether to register person without performing duplicate
        /// validation if a possible duplicate found
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> UpdatePersonByRequestAndForceWithHttpMessagesAsync(UpdatePersonRequestType request, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The force flag only goes to the start call; the finish call looks the operation up
            // by id alone.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.UpdatePersonByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.UpdatePersonByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Merge groups of persons under a resulting ConnectId
        /// </summary>
        /// <param name='mergeRequest'>
        /// Merge request object
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> MergeByMergerequestWithHttpMessagesAsync(MergePersonsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Merge is started with the groups to merge and finished by operation id; the same
            // actor details go to both steps.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.MergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.MergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Unmerge 2 or more persons.
        /// </summary>
        /// <param name='mergeRequest'>
        /// Unmerge request object
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> UnmergeByMergerequestWithHttpMessagesAsync(UnmergePersonsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Although the parameter is named mergeRequest, it carries an unmerge request and is
            // paired with the unmerge finish endpoint.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.UnmergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.UnmergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Registers new person affiliations
        /// The provided person information is updated if the
        /// registrations provided were not present. Provided original
        /// registration data is merged in ID Directory.
        /// If any of the registrations for this person are already
        /// present in ID Directory, an error code is returned.
        /// </summary>
        /// <param name='request'>
        /// The information about the person and the new
        /// registrations.
        /// </param>
        /// <param name='force'>
        /// force registration even if person is duplicate
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> AddRegistrationsByRequestAndForceWithHttpMessagesAsync(AddRegistrationsRequestType request, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Adding registrations may return an error if any registration already exists; that
            // error comes back from one of the two calls made through the async caller.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.AddRegistrationsByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.AddRegistrationsByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Updates the specified person affiliations
        /// </summary>
        /// <param name='request'>
        /// The information about the person and the new registration
        /// data.
        /// </param>
        /// <param name='force'>
        /// force registration
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public async Task<HttpOperationResponse<object>> UpdateRegistrationsByRequestAndForceWithHttpMessagesAsync(UpdateRegistrationsRequestType request, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Updating registrations uses its own finish endpoint by operation id, separate from
            // updating the person.
            return await this.asyncApiCaller
              .Call(
                () => this.personAsyncOperations.UpdateRegistrationsByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.personAsyncOperations.UpdateRegistrationsByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }
    }
}
