namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Organisation operations.
    /// </summary>
    public interface IOrganisation
    {
        /// <summary>
        /// Gets one organisation by its TORMETRO ID.
        /// </summary>
        /// <param name='organisationTormetroId'>
        /// A valid TORMETRO ID.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object, OrganisationGetByOrganisationfifaidHeaders>> GetByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Lists the organisations the calling user or application acts for.
        /// </summary>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetActingOrganisationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Finds the registered organisations that may be duplicates of the given one.
        /// </summary>
        /// <param name='body'>
        /// Business details for the organisation.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(OrganisationLocalType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Registers an organisation; with force set, likely duplicates do not stop it.
        /// </summary>
        /// <param name='body'>
        /// Business details for the organisation.
        /// </param>
        /// <param name='force'>
        /// Registers the organisation even when duplicates are found.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> RegisterByForceWithHttpMessagesAsync(OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Merges the secondary organisation into the primary one.
        /// </summary>
        /// <param name='body'>
        /// Details required for the merge.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> MergeWithHttpMessagesAsync(MergeOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Undoes the merge of the secondary organisation into the primary one.
        /// </summary>
        /// <param name='body'>
        /// Details required for the unmerge.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> UnmergeWithHttpMessagesAsync(UnmergeOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Updates the organisation with the same TORMETRO ID; with force set, likely duplicates
        /// do not stop it.
        /// </summary>
        /// <param name='body'>
        /// Business details for the organisation.
        /// </param>
        /// <param name='force'>
        /// Updates the organisation even when duplicates are found.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> UpdateByForceWithHttpMessagesAsync(OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Finds the organisations that match every given criterion.
        /// </summary>
        /// <param name='body'>
        /// The search criteria.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> FindWithHttpMessagesAsync(FindOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Pages through all organisations.
        /// </summary>
        /// <param name='body'>
        /// Parameters for this call.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetAllWithHttpMessagesAsync(GetAllOrganisationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the onboarded status of the given national associations, or of all of them when
        /// the request names none.
        /// </summary>
        /// <param name='body'>
        /// The national associations to check.
        /// </param>
        /// <param name='xActorDetails'>
        /// Actor details.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetMemberAssociationsOnboardedStatusWithHttpMessagesAsync(NationalAssociationsOnboardedRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the member association the organisation belongs to.
        /// </summary>
        /// <param name='organisationTormetroId'>
        /// A valid TORMETRO ID.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(string organisationTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
