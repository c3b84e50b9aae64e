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
    /// Adapter for organisations: lookups, duplicate checks and searches go to the plain client,
    /// while register, merge, unmerge and update go through the start-then-finish flow.
    /// </summary>
    public class OrganisationAsyncAdapter : IOrganisation
    {
        /// <summary>
        /// Handles the calls that complete in one request.
        /// </summary>
        private readonly IOrganisation organizationOperations;
        /// <summary>
        /// Handles the operations that return an operation id and must be finished by a second
        /// call.
        /// </summary>
        private readonly IOrganisationAsync organizationAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        /// <summary>
        /// Arguments are stored without checks; a null dependency fails only on first use.
        /// </summary>
        public OrganisationAsyncAdapter(IOrganisation organization, IOrganisationAsync organizationAsync, AsyncApiCaller asyncApiCaller)
        {
            this.organizationOperations = organization;
            this.organizationAsyncOperations = organizationAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        /// <summary>
        /// Get organization associated with a TORMETRO ID
        /// </summary>
        /// <param name='organisationTormetroId'>
        /// TormetroId of the organization to find.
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
        public async Task<HttpOperationResponse<object, OrganisationGetByOrganisationfifaidHeaders>> GetByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The typed response headers of the plain client are kept, so callers still see them
            // after going through the adapter.
            return await this.organizationOperations.GetByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Registers a new organisation in ID Directory and returns
        /// its GUID identifier
        /// </summary>
        /// <param name='organisation'>
        /// The organisation to be registered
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
        public async Task<HttpOperationResponse<object>> RegisterByOrganisationAndForceWithHttpMessagesAsync(OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Registration is started with the organisation and force flag, then finished by
            // operation id; force is sent only on the start call, since the finish call takes no
            // payload.
            return await this.asyncApiCaller
              .Call(
                () => this.organizationAsyncOperations.RegisterByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.organizationAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Merge 2 or more organisations under a resulting
        /// organisationId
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
        public async Task<HttpOperationResponse<object>> MergeByMergerequestWithHttpMessagesAsync(MergeOrganisationsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Merging several organisations may take a while, so it is started and then finished
            // by operation id; the same actor details go to both steps so the finish call is
            // attributed the same way.
            return await this.asyncApiCaller
              .Call(
                () => this.organizationAsyncOperations.MergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken),
                (x) => this.organizationAsyncOperations.MergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Unmerge 2 or more organisations.
        /// </summary>
        /// <param name='unmergeRequest'>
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
        public async Task<HttpOperationResponse<object>> UnmergeByUnmergerequestWithHttpMessagesAsync(UnmergeOrganisationsRequestType unmergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unmerge mirrors merge: start with the request, then finish by the operation id that
            // the start call returned.
            return await this.asyncApiCaller
              .Call(
                () => this.organizationAsyncOperations.UnmergeByUnmergerequestWithHttpMessagesAsync(unmergeRequest, xActorDetails, customHeaders, cancellationToken),
                (x) => this.organizationAsyncOperations.UnmergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Update the existing organisation with the same TORMETRO ID.
        /// </summary>
        /// <param name='organisation'>
        /// The organisation to be updated.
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
        public async Task<HttpOperationResponse<object>> UpdateByOrganisationAndForceWithHttpMessagesAsync(OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Update is started with the organisation and force flag and finished by operation id,
            // like registration.
            return await this.asyncApiCaller
              .Call(
                () => this.organizationAsyncOperations.UpdateByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.organizationAsyncOperations.UpdateByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Returns organisations whose properties match the
        /// corresponding non-null search parameters. All strings non
        /// case-sensitive. Facility Official Address is enough when
        /// searching Organisation. The logical "AND" is used to
        /// combine the search parameters with which organisations are
        /// searched. Minimum Length of each parameter is 3 chars. Will
        /// return up to 50 results.
        /// </summary>
        /// <param name='organisation'>
        /// The organisation to look for duplicates of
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
        public async Task<HttpOperationResponse<object>> GetDuplicatesByOrganisationWithHttpMessagesAsync(OrganisationLocalType organisation, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Duplicate search completes in one request and goes straight to the plain client.
            return await this.organizationOperations.GetDuplicatesByOrganisationWithHttpMessagesAsync(organisation, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns organisations whose properties match the
        /// corresponding non-null search parameters. All strings non
        /// case-sensitive. A ConnectId will be returned for all
        /// organisations returned by the request.
        /// Facility Official Address is enough when searching
        /// Organisation. The logical "AND" is used to combine the
        /// search parameters with which organisations are searched.
        /// Minimum Length of each parameter is 3 chars. Will return
        /// up to 50 results.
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
        public async Task<HttpOperationResponse<object>> SearchByRequestWithHttpMessagesAsync(SearchOrganisationRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Search completes in one request; server-side rules such as the 50-result cap apply
            // to the response passed back here.
            return await this.organizationOperations.SearchByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }
    }
}
