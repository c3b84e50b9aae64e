namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    /// <summary>
    /// Convenience wrappers over IOrganisationAsync. Each operation comes as a blocking method and
    /// an async method; both return only the response body as an untyped object, so callers must
    /// cast or inspect it themselves.
    /// </summary>
    public static class OrganisationAsyncExtensions
    {
            /// <summary>
            /// Registers a new organisation. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object RegisterByOperationid(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string))
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException, so failures surface the same way as from the async form.
                return operations.RegisterByOperationidAsync(operationId, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Registers a new organisation. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> RegisterByOperationidAsync(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null as custom headers means no extra request headers are sent beyond
                // what the operations group adds itself; ConfigureAwait(false) keeps the
                // continuation off the caller's synchronization context, which the blocking
                // wrapper relies on.
                using (var _result = await operations.RegisterByOperationidWithHttpMessagesAsync(operationId, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body is returned; status code, headers and the raw
                    // response are dropped when the using block disposes the result, so callers
                    // needing them must call the WithHttpMessages method directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Registers a new organisation. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='organisation'>
            /// The organisation to be created.
            /// </param>
            /// <param name='force'>
            /// Indicator to force the registration of the organisation. Hence avoiding
            /// the notification of changes to the local domain.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object RegisterByOrganisationAndForce(this IOrganisationAsync operations, OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = default(string))
            {
                // A null force is passed through unchanged, so leaving it out is distinct from
                // passing false; how the service treats a missing value is decided by the
                // WithHttpMessages method.
                return operations.RegisterByOrganisationAndForceAsync(organisation, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Registers a new organisation. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='organisation'>
            /// The organisation to be created.
            /// </param>
            /// <param name='force'>
            /// Indicator to force the registration of the organisation. Hence avoiding
            /// the notification of changes to the local domain.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> RegisterByOrganisationAndForceAsync(this IOrganisationAsync operations, OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same pattern as the other async wrappers: no custom headers, no captured
                // context, and the HTTP response is disposed once the body has been read out.
                using (var _result = await operations.RegisterByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before disposal; anything beyond the body is not kept after
                    // this line.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Marks an organisation as merged. Set this event when an organisation has been
            /// merged with another organisation, prior to sending an organisation Merge
            /// Request. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object MergeByOperationid(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string))
            {
                // Blocking form of MergeByOperationidAsync; no cancellation token can be given
                // here, so the call waits until the request completes or fails.
                return operations.MergeByOperationidAsync(operationId, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Marks an organisation as merged. Set this event when an organisation has been
            /// merged with another organisation, prior to sending an organisation Merge
            /// Request. This function is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> MergeByOperationidAsync(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Marks a merge by operation id only; it is meant to be called before the merge
                // request itself is sent.
                using (var _result = await operations.MergeByOperationidWithHttpMessagesAsync(operationId, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Merges 2 registered organisations. A request must be accompanied with a version
            /// 1.1 PM approval. An extensive audit trail is written during its execution. This
            /// function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mergeRequest'>
            /// Merge Organisations Request message
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object MergeByMergerequest(this IOrganisationAsync operations, MergeOrganisationsRequestType mergeRequest, string xActorDetails = default(string))
            {
                // Blocking form of MergeByMergerequestAsync; the request object is forwarded as
                // is, with any validation left to the WithHttpMessages method.
                return operations.MergeByMergerequestAsync(mergeRequest, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Merges 2 registered organisations. A request must be accompanied with a version
            /// 1.1 PM approval. An extensive audit trail is written during its execution. This
            /// function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mergeRequest'>
            /// Merge Organisations Request message
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> MergeByMergerequestAsync(this IOrganisationAsync operations, MergeOrganisationsRequestType mergeRequest, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The merge request is forwarded untouched; this wrapper adds nothing to it and
                // sends no custom headers.
                using (var _result = await operations.MergeByMergerequestWithHttpMessagesAsync(mergeRequest, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Marks an organisation as unmerged. Set this event when an organisation has been
            /// unmerged with another organisation, prior to sending an organisation Unmerge
            /// Request. This function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object UnmergeByOperationid(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string))
            {
                // Blocking form of UnmergeByOperationidAsync; it cannot be cancelled from here.
                return operations.UnmergeByOperationidAsync(operationId, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Marks an organisation as unmerged. Set this event when an organisation has been
            /// unmerged with another organisation, prior to sending an organisation Unmerge
            /// Request. This function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UnmergeByOperationidAsync(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Marks an unmerge by operation id only; it is meant to be called before the
                // unmerge request itself is sent.
                using (var _result = await operations.UnmergeByOperationidWithHttpMessagesAsync(operationId, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unmerges 2 registered organisations, which are the product of a previous merge
            /// operation. A version 1.1 PM approval must accompany a request. An extensive
            /// audit trail is  
            /// written during its execution. This function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='unmergeRequest'>
            /// Merge Organisations Request message
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object UnmergeByUnmergerequest(this IOrganisationAsync operations, UnmergeOrganisationsRequestType unmergeRequest, string xActorDetails = default(string))
            {
                // Blocking form of UnmergeByUnmergerequestAsync; the request object is forwarded
                // as is.
                return operations.UnmergeByUnmergerequestAsync(unmergeRequest, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unmerges 2 registered organisations, which are the product of a previous merge
            /// operation. A version 1.1 PM approval must accompany a request. An extensive
            /// audit trail is  
            /// written during its execution. This function is idempotent  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='unmergeRequest'>
            /// Merge Organisations Request message
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UnmergeByUnmergerequestAsync(this IOrganisationAsync operations, UnmergeOrganisationsRequestType unmergeRequest, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The unmerge request is forwarded untouched, with no custom headers and no
                // captured context.
                using (var _result = await operations.UnmergeByUnmergerequestWithHttpMessagesAsync(unmergeRequest, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Marks an organisation as updated. Set this event when an organisation has been
            /// updated already, prior to sending an organisation Update Request. This function
            /// is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object UpdateByOperationid(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string))
            {
                // Blocking form of UpdateByOperationidAsync; it cannot be cancelled from here.
                return operations.UpdateByOperationidAsync(operationId, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Marks an organisation as updated. Set this event when an organisation has been
            /// updated already, prior to sending an organisation Update Request. This function
            /// is idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>  
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='operationId'>
            /// Unique id of the operatin using the service.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UpdateByOperationidAsync(this IOrganisationAsync operations, string operationId, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Marks an update by operation id only; it is meant to be called before the update
                // request itself is sent.
                using (var _result = await operations.UpdateByOperationidWithHttpMessagesAsync(operationId, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates the attributes of an already registered organisation. This function is
            /// idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='organisation'>
            /// Organisation Local Message.
            /// </param>
            /// <param name='force'>
            /// Indicator to force the registration of the organisation. Hence avoiding
            /// the notification of changes to the local domain.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            public static object UpdateByOrganisationAndForce(this IOrganisationAsync operations, OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = default(string))
            {
                // Blocking form of UpdateByOrganisationAndForceAsync; a null force is forwarded
                // unchanged.
                return operations.UpdateByOrganisationAndForceAsync(organisation, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Updates the attributes of an already registered organisation. This function is
            /// idempotent.  
            /// </summary>
            /// <remarks>
            /// <br/>Version history:  
            /// <br/> v6.0  
            /// <br/>
            /// <br/>  
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='organisation'>
            /// Organisation Local Message.
            /// </param>
            /// <param name='force'>
            /// Indicator to force the registration of the organisation. Hence avoiding
            /// the notification of changes to the local domain.
            /// </param>
            /// <param name='xActorDetails'>
            /// Debug details for the acting user or organisation. In general, the ConnectId SDK utilities take care of formatting this header.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UpdateByOrganisationAndForceAsync(this IOrganisationAsync operations, OrganisationLocalType organisation, bool? force = default(bool?), string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Uses the same OrganisationLocalType and force flag as the register call, but
                // goes to the update operation on an organisation that is already registered.
                using (var _result = await operations.UpdateByOrganisationAndForceWithHttpMessagesAsync(organisation, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, as in the other wrappers.
                    return _result.Body;
                }
            }
    }
}
