/*
 * Exposes the facility service through IFacility while sending the writes through a
 * long-running-operation client. Lookups, duplicate checks and searches go straight to the plain
 * client and return its response unchanged. Register and update start work on the async client and
 * hand it to the shared AsyncApiCaller. That caller polls with the returned operation id and
 * resolves to the final response that is not Accepted, or throws TimeoutException.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    internal class FacilityAsyncAdapter : IFacility
    {
        /// <summary>
        /// Plain client, used only for the calls that finish in one request.
        /// </summary>
        private readonly IFacility facilityOperations;
        /// <summary>
        /// Used only through AsyncApiCaller: its start methods begin the work and its
        /// by-operation-id methods are polled.
        /// </summary>
        private readonly IFacilityAsync facilityAsyncOperations;
        private readonly AsyncApiCaller asyncApiCaller;

        public FacilityAsyncAdapter(IFacility facility, IFacilityAsync facilityAsync, AsyncApiCaller asyncApiCaller)
        {
            facilityOperations = facility;
            facilityAsyncOperations = facilityAsync;
            this.asyncApiCaller = asyncApiCaller;
        }


        /// <summary>
        /// Passed straight through, with no polling and no timeout.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetByFacilityfifaidWithHttpMessagesAsync(string facilityTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return facilityOperations.GetByFacilityfifaidWithHttpMessagesAsync(facilityTormetroId, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> GetDuplicatesByFacilityWithHttpMessagesAsync(FacilityLocalType facility, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return facilityOperations.GetDuplicatesByFacilityWithHttpMessagesAsync(facility, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The force flag goes only to the start call; each poll passes just the operation id with
        /// the actor details, headers and token.
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterByFacilityAndForceWithHttpMessagesAsync(FacilityLocalType facility, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return facilityAsyncOperations.RegisterByFacilityAndForceWithHttpMessagesAsync(facility, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return facilityAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Same start-then-poll flow as register, using the update start method and the update poll
        /// method.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateByFacilityAndForceWithHttpMessagesAsync(FacilityLocalType facility, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return facilityAsyncOperations.UpdateByFacilityAndForceWithHttpMessagesAsync(facility, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return facilityAsyncOperations.UpdateByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Forwarded unchanged, so whatever status the service returns reaches the caller without
        /// polling.
        /// </summary>
        public Task<HttpOperationResponse<object>> FindByRequestWithHttpMessagesAsync(FindFacilitiesRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return facilityOperations.FindByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken);
        }
    }
}
