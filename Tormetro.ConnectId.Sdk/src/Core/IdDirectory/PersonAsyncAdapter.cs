/*
 * Exposes the person service through IPerson, forwarding reads directly and running writes as
 * polled long-running operations. Lookups by id, duplicate searches and the primary registration
 * lookup go to the plain client and return its response, typed headers included. Register, forced
 * register, update, merge, unmerge and the registration add, update and bulk-deactivate calls each
 * pair a start method with a matching by-operation-id method of the async client. Each passes that
 * pair to the shared AsyncApiCaller, which waits between polls as its strategy directs, returns
 * the first response that is not Accepted, and throws TimeoutException when its limit passes.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    internal class PersonAsyncAdapter : IPerson
    {
        /// <summary>
        /// Plain client for calls answered in one request.
        /// </summary>
        private readonly IPerson personOperations;
        /// <summary>
        /// Called only from AsyncApiCaller delegates; each start method has a by-operation-id
        /// partner used for polling.
        /// </summary>
        private readonly IPersonAsync personAsyncOperations;
        /// <summary>
        /// Shared poller, so one timeout and one wait strategy govern every write below.
        /// </summary>
        private readonly AsyncApiCaller asyncApiCaller;

        public PersonAsyncAdapter(IPerson person, IPersonAsync personAsync, AsyncApiCaller asyncApiCaller)
        {
            personOperations = person;
            personAsyncOperations = personAsync;
            this.asyncApiCaller = asyncApiCaller;
        }


        /// <summary>
        /// Keeps the typed header result, which the polled methods do not offer because
        /// AsyncApiCaller returns HttpOperationResponse&lt;object&gt;.
        /// </summary>
        public Task<HttpOperationResponse<object, PersonGetByPersonfifaidHeaders>> GetByPersonfifaidWithHttpMessagesAsync(string personTormetroId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return personOperations.GetByPersonfifaidWithHttpMessagesAsync(personTormetroId, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Both duplicate searches are single requests and never go through polling.
        /// </summary>
        public Task<HttpOperationResponse<object>> GetDuplicatesByRequestWithHttpMessagesAsync(GetDuplicatesRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return personOperations.GetDuplicatesByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> GetDuplicatesByTORMETROIdByRequestWithHttpMessagesAsync(GetDuplicatesByTORMETROIdRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return personOperations.GetDuplicatesByTORMETROIdByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Passed straight through with its typed header object and actor details.
        /// </summary>
        public Task<HttpOperationResponse<object, PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders>> GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(string personTormetroId, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return personOperations.GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(personTormetroId, xActorDetails, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The start lambda runs once. The poll lambda runs once per wait with the operation id
        /// from the Accepted response, reusing the same actor details, headers and token.
        /// </summary>
        public Task<HttpOperationResponse<object>> RegisterByRequestWithHttpMessagesAsync(RegisterPersonRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.RegisterByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.RegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Forced register has its own start and poll methods, separate from plain register, so the
        /// two flows stay independent.
        /// </summary>
        public Task<HttpOperationResponse<object>> ForceRegisterByRequestWithHttpMessagesAsync(RegisterPersonRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.ForceRegisterByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.ForceRegisterByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// The force flag goes only to the start call; polling needs just the operation id.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdatePersonByRequestAndForceWithHttpMessagesAsync(UpdatePersonRequestType request, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.UpdatePersonByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.UpdatePersonByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Merge and unmerge follow the same start-then-poll flow, each with its own method pair.
        /// </summary>
        public Task<HttpOperationResponse<object>> MergeByMergerequestWithHttpMessagesAsync(MergePersonsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.MergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.MergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// The parameter is named mergeRequest but carries an UnmergePersonsRequestType to the
        /// unmerge start call.
        /// </summary>
        public Task<HttpOperationResponse<object>> UnmergeByMergerequestWithHttpMessagesAsync(UnmergePersonsRequestType mergeRequest, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.UnmergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.UnmergeByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Force applies to the start call only; the poll returns the final outcome of adding the
        /// registrations.
        /// </summary>
        public Task<HttpOperationResponse<object>> AddRegistrationsByRequestAndForceWithHttpMessagesAsync(AddRegistrationsRequestType request, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.AddRegistrationsByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.AddRegistrationsByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Same pattern as adding registrations, using the update start method and the update poll
        /// method.
        /// </summary>
        public Task<HttpOperationResponse<object>> UpdateRegistrationsByRequestAndForceWithHttpMessagesAsync(UpdateRegistrationsRequestType request, bool? force = null, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.UpdateRegistrationsByRequestAndForceWithHttpMessagesAsync(request, force, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.UpdateRegistrationsByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }

        /// <summary>
        /// Bulk deactivation is also polled, so the whole batch must finish within AsyncApiCaller's
        /// timeout or the task fails with TimeoutException.
        /// </summary>
        public Task<HttpOperationResponse<object>> BulkDeactivateRegistrationsByRequestWithHttpMessagesAsync(BulkDeactivateRegistrationsRequestType request, string xActorDetails = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return asyncApiCaller.Call(
                () => { return personAsyncOperations.BulkDeactivateRegistrationsByRequestWithHttpMessagesAsync(request, xActorDetails, customHeaders, cancellationToken); },
                (x) => { return personAsyncOperations.BulkDeactivateRegistrationsByOperationidWithHttpMessagesAsync(x, xActorDetails, customHeaders, cancellationToken); }
            );
        }
    }
}
