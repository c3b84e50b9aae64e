namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Facility operations.
    /// </summary>
    public interface IFacility
    {
        /// <summary>
        /// Gets one facility by its TORMETRO ID.
        /// </summary>
        /// <param name='facilityTormetroId'>
        /// A valid TORMETRO ID.
        /// </param>
        /// <param name='customHeaders'>
        /// The headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        Task<HttpOperationResponse<object>> GetByFacilityfifaidWithHttpMessagesAsync(string facilityTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Finds the registered facilities that may be duplicates of the given one.
        /// </summary>
        /// <param name='body'>
        /// The facility to look for duplicates of.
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
        Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(FacilityLocalType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Registers a facility; with force set, likely duplicates do not stop it.
        /// </summary>
        /// <param name='body'>
        /// The facility to be registered.
        /// </param>
        /// <param name='force'>
        /// Registers the facility even when duplicates are found.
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
        Task<HttpOperationResponse<object>> RegisterByForceWithHttpMessagesAsync(FacilityLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Updates the facility with the same TORMETRO ID; with force set, likely duplicates do not
        /// stop it.
        /// </summary>
        /// <param name='body'>
        /// The updated facility.
        /// </param>
        /// <param name='force'>
        /// Updates the facility even when duplicates are found.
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
        Task<HttpOperationResponse<object>> UpdateByForceWithHttpMessagesAsync(FacilityLocalType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Finds the facilities that match every given criterion.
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
        Task<HttpOperationResponse<object>> FindWithHttpMessagesAsync(FindFacilitiesRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
