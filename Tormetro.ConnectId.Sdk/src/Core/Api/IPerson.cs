namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// Person operations. Each reply body is typed by its status code (see Person).
    /// </summary>
    public interface IPerson
    {
        /// <summary>
        /// Get person by given ID
        /// </summary>
        Task<HttpOperationResponse<object, PersonGetByPersonfifaidHeaders>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get Data Provider registration
        /// </summary>
        Task<HttpOperationResponse<object, PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders>> GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Find duplicate persons
        /// </summary>
        Task<HttpOperationResponse<object>> GetDuplicatesWithHttpMessagesAsync(GetDuplicatesRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Find duplicate persons by TORMETRO ID
        /// </summary>
        Task<HttpOperationResponse<object>> GetDuplicatesByTORMETROIdWithHttpMessagesAsync(GetDuplicatesByTORMETROIdRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Create a person
        /// </summary>
        Task<HttpOperationResponse<object>> RegisterWithHttpMessagesAsync(RegisterPersonRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Create a person without duplicate check
        /// </summary>
        Task<HttpOperationResponse<object>> ForceRegisterWithHttpMessagesAsync(RegisterPersonRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update a person
        /// </summary>
        Task<HttpOperationResponse<object>> UpdatePersonByForceWithHttpMessagesAsync(UpdatePersonRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Merge person registrations
        /// </summary>
        Task<HttpOperationResponse<object>> MergeWithHttpMessagesAsync(MergePersonsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Unmerge merged person registrations
        /// </summary>
        Task<HttpOperationResponse<object>> UnmergeWithHttpMessagesAsync(UnmergePersonsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Add new issuer on person
        /// </summary>
        Task<HttpOperationResponse<object>> AddRegistrationsByForceWithHttpMessagesAsync(AddRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update license information
        /// </summary>
        Task<HttpOperationResponse<object>> UpdateRegistrationsByForceWithHttpMessagesAsync(UpdateRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Deactivate licenses in bulk
        /// </summary>
        Task<HttpOperationResponse<object>> BulkDeactivateRegistrationsWithHttpMessagesAsync(BulkDeactivateRegistrationsRequestType body, string xActorDetails = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get TORMETRO ID's merged into this id (if any)
        /// </summary>
        Task<HttpOperationResponse<object>> GetMergedSecondaryTormetroIdsByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
