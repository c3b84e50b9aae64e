/*
 * Exposes the organisation service through IOrganisation and splits calls by how the service
 * completes them. Single lookups, duplicate checks, searches, listing and the member-association
 * lookup go straight to the plain client. Register, merge, unmerge and update are started on the
 * async client and handed to the shared AsyncApiCaller. That caller polls by operation id and
 * returns the first response that is not Accepted, or throws TimeoutException. Two operations
 * throw NotSupportedException on every call, so code holding this adapter as IOrganisation cannot
 * reach them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    internal class OrganisationAsyncAdapter : IOrganisation
    {
        /// <summary>
        /// Plain client for the calls that complete in one request.
        /// </summary>
        private readonly IOrganisation organizationOperations;
        /// <summary>
        /// Used only inside AsyncApiCaller delegates: start methods begin the work and
        /// by-operation-id methods are polled.
        /// </summary>
        private readonly IOrganisationAsync organizationAsyncOperations;
        /// <summary>
        /// Shared poller; its timeout and wait strategy apply to every long-running call here.
        /// </summary>
        private readonly AsyncApiCaller asyncApiCaller;

        public OrganisationAsyncAdapter(IOrganisation organization, IOrganisationAsync organizationAsync, AsyncApiCaller asyncApiCaller)
        {
            organizationOperations = organization;
            organizationAsyncOperations = organizationAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        /// <summary>
        /// Returned directly with its typed header object, whereas the polled methods here return
        /// HttpOperationResponse&lt;object&gt; from AsyncApiCaller.
        /// </summary>
        public Task<HttpOperationResponse<object, OrganisationGetByOrganisationfifaidHeaders>> GetByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return organizationOperations.GetByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> GetDuplicatesByOrganisationWithHttpMessagesAsync(OrganisationLocalType organisation, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return organizationOperations.GetDuplicatesByOrganisationWithHttpMessagesAsync(organisation, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The force flag reaches only the start call; polls send the operation id with the same
        /// actor details, headers and cancellation token.
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterByOrganisationAndForceWithHttpMessagesAsync(OrganisationLocalType organisation, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return organizationAsyncOperations.RegisterByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return organizationAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Merge follows the same flow: it starts with the merge request, then polls for the merge
        /// result with the id from the Accepted response.
        /// </summary>
        public Task<HttpOperationResponse<object>> MergeByMergerequestWithHttpMessagesAsync(MergeOrganisationsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return organizationAsyncOperations.MergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return organizationAsyncOperations.MergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Unmerge pairs its own start call with its own by-operation-id poll.
        /// </summary>
        public Task<HttpOperationResponse<object>> UnmergeByUnmergerequestWithHttpMessagesAsync(UnmergeOrganisationsRequestType unmergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return organizationAsyncOperations.UnmergeByUnmergerequestWithHttpMessagesAsync(unmergeRequest, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return organizationAsyncOperations.UnmergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Update passes force to the start call only, like register.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateByOrganisationAndForceWithHttpMessagesAsync(OrganisationLocalType organisation, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return organizationAsyncOperations.UpdateByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return organizationAsyncOperations.UpdateByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }


        /// <summary>
        /// Searches and listing are forwarded unchanged, with no polling or timeout.
        /// </summary>
        public Task<HttpOperationResponse<object>> FindByRequestWithHttpMessagesAsync(FindOrganisationsRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return organizationOperations.FindByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> GetAllByRequestWithHttpMessagesAsync(GetAllOrganisationsRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return organizationOperations.GetAllByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Always throws before any request is sent, so no task is returned and callers see the
        /// exception at the call site rather than on await.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetMemberAssociationsOnboardedStatusByRequestWithHttpMessagesAsync(NationalAssociationsOnboardedRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException("Operation `GetMemberAssociationsOnboardedStatusByRequestWithHttpMessagesAsync` is not supported in Async context.");
        }

        /// <summary>
        /// The member-association lookup by organisation id is a single request, passed straight
        /// through.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return organizationOperations.GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Like the onboarded-status call, this throws on every call without contacting the
        /// service.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetActingOrganisationsWithHttpMessagesAsync(string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException("Operation `GetActingOrganisationsWithHttpMessagesAsync` is not supported in Async context.");
        }
    }
}
