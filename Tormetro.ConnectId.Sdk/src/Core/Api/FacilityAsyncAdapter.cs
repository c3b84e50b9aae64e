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
    /// Adapter that keeps the synchronous IFacility surface while routing writes through the
    /// start-then-finish operation flow; reads are passed straight to the plain facility client.
    /// </summary>
    public class FacilityAsyncAdapter : IFacility
    {
        /// <summary>
        /// Used for lookups, duplicate checks and searches, which complete in one request and need
        /// no operation id.
        /// </summary>
        private readonly IFacility facilityOperations;
        /// <summary>
        /// Used only for register and update, each of which has a start call and a matching
        /// finish-by-operation-id call.
        /// </summary>
        private readonly IFacilityAsync facilityAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        /// <summary>
        /// No argument is checked for null, so a missing dependency surfaces only when a method
        /// that uses it is called.
        /// </summary>
        public FacilityAsyncAdapter(IFacility facility, IFacilityAsync facilityAsync, AsyncApiCaller asyncApiCaller)
        {
            this.facilityOperations = facility;
            this.facilityAsyncOperations = facilityAsync;
            this.asyncApiCaller = asyncApiCaller;
        }

        /// <summary>
        /// Get facility by its id.
        /// </summary>
        /// <param name='facilityTormetroId'>
        /// The id of the facility.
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
        public async Task<HttpOperationResponse<object>> GetByFacilityfifaidWithHttpMessagesAsync(string facilityTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A single request with no operation id, so the response from the plain client is
            // returned unchanged.
            return await this.facilityOperations.GetByFacilityfifaidWithHttpMessagesAsync(facilityTormetroId, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Registers a new facility in ID Directory and returns its
        /// GUID identifier
        /// </summary>
        /// <param name='facility'>
        /// The facility to be registered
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
        public async Task<HttpOperationResponse<object>> RegisterByFacilityAndForceWithHttpMessagesAsync(FacilityLocalType facility, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The first delegate starts the registration and the second finishes it from the
            // operation id passed in as x; both must target the same operation pair or the finish
            // call would query an unrelated operation.
            return await this.asyncApiCaller
                .Call(
                  () => this.facilityAsyncOperations.RegisterByFacilityAndForceWithHttpMessagesAsync(facility, force, xActorDetails, customHeaders, cancellationToken),
                  (x) => this.facilityAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Updates an existing facility in ID Directory
        /// </summary>
        /// <param name='facility'>
        /// The updated facility.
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
        public async Task<HttpOperationResponse<object>> UpdateByFacilityAndForceWithHttpMessagesAsync(FacilityLocalType facility, bool? force = default(bool?), string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Update follows the same two-step pattern as register, with the same actor details,
            // headers and token passed to both steps.
            return await this.asyncApiCaller
              .Call(
                () => this.facilityAsyncOperations.UpdateByFacilityAndForceWithHttpMessagesAsync(facility, force, xActorDetails, customHeaders, cancellationToken),
                (x) => this.facilityAsyncOperations.UpdateByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken))
              .ConfigureAwait(false);
        }

        /// <summary>
        /// Returns facilities whose properties match the corresponding
        /// non-null search parameters. All strings non case-sensitive.
        /// Facility Official Address is enough when searching
        /// Organisation. The logical "AND" is used to combine the
        /// search parameters with which facilities are searched.
        /// Minimum Length of each parameter is 3 chars. Will return
        /// up to 50 results.
        /// </summary>
        /// <param name='facility'>
        /// The facility to look for duplicates of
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
        public async Task<HttpOperationResponse<object>> GetDuplicatesByFacilityWithHttpMessagesAsync(FacilityLocalType facility, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Duplicate detection is answered in one request here, unlike register and update, so
            // it skips the async caller.
            return await this.facilityOperations.GetDuplicatesByFacilityWithHttpMessagesAsync(facility, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns facilities whose properties match the corresponding
        /// non-null search parameters. All strings non case-sensitive.
        /// A ConnectId will be returned for all facilities returned by
        /// the request.
        /// Facility Official Address is enough when searching
        /// Organisation. The logical "AND" is used to combine the
        /// search parameters with which facilities are searched.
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
        public async Task<HttpOperationResponse<object>> SearchByRequestWithHttpMessagesAsync(SearchFacilityRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Search runs synchronously on the server; the documented limit of 50 results and
            // 3-character minimum are enforced there, not in this adapter.
            return await this.facilityOperations.SearchByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken).ConfigureAwait(false);
        }
    }
}
