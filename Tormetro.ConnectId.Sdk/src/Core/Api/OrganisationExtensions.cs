using Tormetro.ConnectId.Sdk.Core.Api.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Tormetro.ConnectId.Sdk.Core.Api
{
    /// <summary>
    /// Extension methods for Organisation.
    /// </summary>
    public static class OrganisationExtensions
    {
            /// <summary>
            /// Given a Organisation TORMETRO i.d. (which is a visible ID) then this method provides
            /// details on a single organisation.
            /// </summary>
            /// <remarks>
            /// is a visible ID. Telephone number and email address information are provided
            /// in the business data for an organisation. If there is no business data then
            /// these will not be shown.
            /// </remarks>
            /// <param name='organisationTormetroId'>
            /// A valid TORMETRO ID.
            /// </param>
            public static object GetByOrganisationfifaid(this IOrganisation operations, string organisationTormetroId)
            {
                // GetAwaiter().GetResult() blocks the calling thread until the request finishes.
                // It rethrows the original exception rather than wrapping it in an
                // AggregateException, as .Result or .Wait() would, so callers catch the same
                // exception types as with the async form. No cancellation token can be passed
                // here, so the call runs until the client's own timeout.
                return operations.GetByOrganisationfifaidAsync(organisationTormetroId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Given a Organisation TORMETRO i.d. (which is a visible ID) then this method provides
            /// details on a single organisation.
            /// </summary>
            /// <remarks>
            /// is a visible ID. Telephone number and email address information are provided
            /// in the business data for an organisation. If there is no business data then
            /// these will not be shown.
            /// </remarks>
            /// <param name='organisationTormetroId'>
            /// A valid TORMETRO ID.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetByOrganisationfifaidAsync(this IOrganisation operations, string organisationTormetroId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context. The synchronous wrapper blocks on this task, so if the continuation
                // needed the context that the blocked thread holds, the two would wait on each
                // other. Keep this on every await in the class so the blocking wrappers stay
                // usable from UI and classic ASP.NET threads.
                using (var _result = await operations.GetByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response wrapper. Disposing
                    // releases the underlying HTTP request and response messages, and the
                    // deserialized Body object does not depend on them, so returning it afterwards
                    // still works. The return type is object, so callers must cast or inspect the
                    // result for the shape they expect.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Companies that are Acting under another Association
            /// </summary>
            public static object GetActingOrganisations(this IOrganisation operations)
            {
                // This blocks in the same way as the other synchronous wrappers. The list takes no
                // parameters and no actor details, so it runs with whatever credentials the client
                // was built with.
                return operations.GetActingOrganisationsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Companies that are Acting under another Association
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetActingOrganisationsAsync(this IOrganisation operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument fills the custom-headers slot, so no extra request headers are
                // sent. Only the cancellation token is forwarded from the caller.
                using (var _result = await operations.GetActingOrganisationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is kept. Status code and response headers are discarded along
                    // with the disposed wrapper. A caller who needs them must call the
                    // WithHttpMessagesAsync method on IOrganisation directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method checks to see if there are any potential duplicate organisations
            /// Use organisation who wants to register, but you want to check if they already exist in
            /// Connect. Duplicate checking is carried out against Organisation name as a
            /// minimum. If more address details are supplied then the check can be run
            /// against more parameters/information. For example if only name and country are
            /// provided to duplicate check, then any with the same name and the same country or a
            /// blank country will be shown. If country and state are provided in
            /// the call then only those with the same name and country and state or a blank
            /// state will be shown.
            /// Can either return all potential matches, or only those within the same NA.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object GetDuplicates(this IOrganisation operations, OrganisationLocalType body, string xActorDetails = default(string))
            {
                // xActorDetails defaults to null, and this wrapper passes it through unchanged.
                // Whether the actor header is then omitted or rejected is decided by the
                // operations implementation, not here.
                return operations.GetDuplicatesAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method checks to see if there are any potential duplicate organisations
            /// Use organisation who wants to register, but you want to check if they already exist in
            /// Connect. Duplicate checking is carried out against Organisation name as a
            /// minimum. If more address details are supplied then the check can be run
            /// against more parameters/information. For example if only name and country are
            /// provided to duplicate check, then any with the same name and the same country or a
            /// blank country will be shown. If country and state are provided in
            /// the call then only those with the same name and country and state or a blank
            /// state will be shown.
            /// Can either return all potential matches, or only those within the same NA.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetDuplicatesAsync(this IOrganisation operations, OrganisationLocalType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Arguments are forwarded in declared order: body, actor details, custom headers,
                // then token. Reordering them would bind the strings and null to the wrong slots,
                // because xActorDetails and the headers slot are both reference types.
                using (var _result = await operations.GetDuplicatesWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // The duplicate-check result comes back as a plain object. An empty match set
                    // and a populated one have the same static type here, so callers must inspect
                    // the content to tell them apart.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method is to be used if you don't want to run a check for duplicate
            /// organisations and if you want to force a record to be created
            /// against safety checks.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='force'>
            /// This must be set to true to indicate that forcing should take place.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object RegisterByForce(this IOrganisation operations, OrganisationLocalType body, bool? force = false, string xActorDetails = default(string))
            {
                // force is a nullable bool that defaults to false. A caller who omits it therefore
                // sends a non-forced request even though the method is named for forcing. Passing
                // null is also accepted at this level, and it is forwarded as null.
                return operations.RegisterByForceAsync(body, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is to be used if you don't want to run a check for duplicate
            /// organisations and if you want to force a record to be created
            /// against safety checks.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='force'>
            /// This must be set to true to indicate that forcing should take place.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> RegisterByForceAsync(this IOrganisation operations, OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // force is forwarded as given, with no check that it is true. Any rejection of a
                // false or null force comes from the operations implementation or the service.
                using (var _result = await operations.RegisterByForceWithHttpMessagesAsync(body, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // This returns the created record as a plain object, and the wrapper is
                    // disposed as soon as Body is read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method is used to merge organisations (companies). It is designed for when
            /// two companies (organisations) have been created when they are the same company,
            /// do the same activity and have the same company information. There are
            /// optional 'force mergers' which are where companies have the same names but
            /// are different companies that do different things. If these are
            /// required then they can be implemented with using the force flag which can
            /// be set in the JSON request. For example having two companies
            /// with the same name "The motor company" but one is a car manufacturer and one is
            /// a commercial vehicle manufacturer would require merging forcing.
            /// It can also merge organisations locally based on options if globally the two
            /// organisations are the same - for example an organisation which has different
            /// states in a country - but are all controlled centrally. Basically
            /// if an NA wanted to duplicate more than once, but still be considered one
            /// organisation for the NA the different ones created for the NA could be
            /// merged.
            /// </summary>
            /// <param name='body'>
            /// Details required for the merge organisations process. JSON object.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object Merge(this IOrganisation operations, MergeOrganisationsRequestType body, string xActorDetails = default(string))
            {
                // The merge is a state-changing call made through a blocking wrapper. If the
                // thread is abandoned mid-call, the server may still apply the merge, so check its
                // outcome before retrying.
                return operations.MergeAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is used to merge organisations (companies). It is designed for when
            /// two companies (organisations) have been created when they are the same company,
            /// do the same activity and have the same company information. There are
            /// optional 'force mergers' which are where companies have the same names but
            /// are different companies that do different things. If these are
            /// required then they can be implemented with using the force flag which can
            /// be set in the JSON request. For example having two companies
            /// with the same name "The motor company" but one is a car manufacturer and one is
            /// a commercial vehicle manufacturer would require merging forcing.
            /// It can also merge organisations locally based on options if globally the two
            /// organisations are the same - for example an organisation which has different
            /// states in a country - but are all controlled centrally. Basically
            /// if an NA wanted to duplicate more than once, but still be considered one
            /// organisation for the NA the different ones created for the NA could be
            /// merged.
            /// </summary>
            /// <param name='body'>
            /// Details required for the merge organisations process. JSON object.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> MergeAsync(this IOrganisation operations, MergeOrganisationsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Any force flag for merging lives inside the request body, not in a separate
                // parameter like RegisterByForce's. This wrapper passes the body through
                // untouched.
                using (var _result = await operations.MergeWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // The merge response is returned without inspection. Success or failure detail
                    // must be read from its content by the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method takes one or more organisations that have been created by a merge
            /// and it takes it back to being two or more organisations.
            /// </summary>
            /// <param name='body'>
            /// The list of unmerge requests. JSON object.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object Unmerge(this IOrganisation operations, UnmergeOrganisationsRequestType body, string xActorDetails = default(string))
            {
                // This blocks until the unmerge request completes, and it shares the token-less
                // behaviour of the other synchronous wrappers.
                return operations.UnmergeAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method takes one or more organisations that have been created by a merge
            /// and it takes it back to being two or more organisations.
            /// </summary>
            /// <param name='body'>
            /// The list of unmerge requests. JSON object.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UnmergeAsync(this IOrganisation operations, UnmergeOrganisationsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request body can hold several unmerge requests, and they are sent in one
                // call. The wrapper does not split them or report on each one separately.
                using (var _result = await operations.UnmergeWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method is to be used if you don't want to run a check for duplicate
            /// organisations and if you want to force a record to be created
            /// against safety checks.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='force'>
            /// This must be set to true to indicate that forcing should take place.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object UpdateByForce(this IOrganisation operations, OrganisationLocalType body, bool? force = false, string xActorDetails = default(string))
            {
                // This has the same signature and force default as RegisterByForce, so the two are
                // easy to swap by mistake. The only difference visible here is which operations
                // method each one reaches.
                return operations.UpdateByForceAsync(body, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is to be used if you don't want to run a check for duplicate
            /// organisations and if you want to force a record to be created
            /// against safety checks.
            /// </summary>
            /// <param name='body'>
            /// Business details for the organisation. This call requires information on Name
            /// and Country.
            /// </param>
            /// <param name='force'>
            /// This must be set to true to indicate that forcing should take place.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UpdateByForceAsync(this IOrganisation operations, OrganisationLocalType body, bool? force = false, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The force value, including its default of false, is passed unchanged to
                // UpdateByForceWithHttpMessagesAsync.
                using (var _result = await operations.UpdateByForceWithHttpMessagesAsync(body, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    // The updated record comes back as a plain object, read before the response is
                    // disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method allows you to query the organisations based on certain conditions and
            /// will return all matches.
            /// </summary>
            /// <param name='body'>
            /// The filter parameters. Can contain one or multiple organisation data to
            /// be used, which consequently will apply the Logical AND operator. Following
            /// operators are supported: =, ==, !=, >, =>, &lt;, &lt;=
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object Find(this IOrganisation operations, FindOrganisationsRequestType body, string xActorDetails = default(string))
            {
                // The filter conditions in the body are combined with AND by the service, so
                // adding a condition can only narrow the results. The wrapper adds no paging of
                // its own.
                return operations.FindAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method allows you to query the organisations based on certain conditions and
            /// will return all matches.
            /// </summary>
            /// <param name='body'>
            /// The filter parameters. Can contain one or multiple organisation data to
            /// be used, which consequently will apply the Logical AND operator. Following
            /// operators are supported: =, ==, !=, >, =>, &lt;, &lt;=
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> FindAsync(this IOrganisation operations, FindOrganisationsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The body is forwarded as given. Any validation of the operators it uses is left
                // to the operations implementation or the service.
                using (var _result = await operations.FindWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Paginates organizations (all organisations in Connect) This will
            /// return all organisations all over Connect globally. Organisations are
            /// listed by sequence and then ordered by persistent GUID (not visible). This call
            /// will paginate based on a number that is provided by sequence.
            /// NOTE - If any organisations are deleted then they will not be counted
            /// in the total list of organisations to be provided and when the
            /// query is run they will not be provided.
            /// </summary>
            /// <param name='body'>
            /// Parameters for this call.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object GetAll(this IOrganisation operations, GetAllOrganisationsRequestType body, string xActorDetails = default(string))
            {
                // Deleted organisations are excluded from both the page contents and the total. A
                // count that shrinks between pages can therefore come from deletions and not from
                // a paging error.
                return operations.GetAllAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Paginates organizations (all organisations in Connect) This will
            /// return all organisations all over Connect globally. Organisations are
            /// listed by sequence and then ordered by persistent GUID (not visible). This call
            /// will paginate based on a number that is provided by sequence.
            /// NOTE - If any organisations are deleted then they will not be counted
            /// in the total list of organisations to be provided and when the
            /// query is run they will not be provided.
            /// </summary>
            /// <param name='body'>
            /// Parameters for this call.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetAllAsync(this IOrganisation operations, GetAllOrganisationsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Paging values travel inside the body. Each call fetches one page, so a caller
                // who wants every organisation loops, adjusting the body between calls.
                using (var _result = await operations.GetAllWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This method is used to look up all of the national associations in connect and
            /// provide some information on if they have been onboarded.
            /// </summary>
            /// <param name='body'>
            /// Reference date is used to identify if the NA has done transactions after a
            /// certain date and this is the date that is used. JSON. Transactions include:
            /// Ems, MIPs, CAQs and Suspensions.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            public static object GetMemberAssociationsOnboardedStatus(this IOrganisation operations, NationalAssociationsOnboardedRequestType body, string xActorDetails = default(string))
            {
                // The reference date in the body decides which later transactions count toward
                // onboarding. Changing that date can change the reported status for the same
                // national association.
                return operations.GetMemberAssociationsOnboardedStatusAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This method is used to look up all of the national associations in connect and
            /// provide some information on if they have been onboarded.
            /// </summary>
            /// <param name='body'>
            /// Reference date is used to identify if the NA has done transactions after a
            /// certain date and this is the date that is used. JSON. Transactions include:
            /// Ems, MIPs, CAQs and Suspensions.
            /// </param>
            /// <param name='xActorDetails'>
            /// Actor details. In a JSON string format. Includes header information
            /// for input protocol(s) to the web service. More information in Developer
            /// Documents section
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetMemberAssociationsOnboardedStatusAsync(this IOrganisation operations, NationalAssociationsOnboardedRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request body and actor details are forwarded unchanged, and no custom
                // headers are added.
                using (var _result = await operations.GetMemberAssociationsOnboardedStatusWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Given a Member Association (National Association) then this method provides
            /// details TORMETRO i.d. for the organisation.
            /// </summary>
            /// <remarks>
            /// is a visible ID. Telephone number and email address information are provided
            /// in the business data for an organisation. If there is no business data then
            /// these will not be shown.
            /// </remarks>
            /// <param name='organisationTormetroId'>
            /// A valid TORMETRO ID.
            /// </param>
            public static object GetMemberAssociationForTormetroIdByOrganisationfifaid(this IOrganisation operations, string organisationTormetroId)
            {
                // This takes only the ID, with no actor details parameter, which matches
                // GetByOrganisationfifaid.
                return operations.GetMemberAssociationForTormetroIdByOrganisationfifaidAsync(organisationTormetroId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Given a Member Association (National Association) then this method provides
            /// details TORMETRO i.d. for the organisation.
            /// </summary>
            /// <remarks>
            /// is a visible ID. Telephone number and email address information are provided
            /// in the business data for an organisation. If there is no business data then
            /// these will not be shown.
            /// </remarks>
            /// <param name='organisationTormetroId'>
            /// A valid TORMETRO ID.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetMemberAssociationForTormetroIdByOrganisationfifaidAsync(this IOrganisation operations, string organisationTormetroId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // As in the other single-ID lookups, the ID string is forwarded without any local
                // check. Empty or null values reach the operations implementation as they are.
                using (var _result = await operations.GetMemberAssociationForTormetroIdByOrganisationfifaidWithHttpMessagesAsync(organisationTormetroId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The member association details come back as a plain object, read before the
                    // response wrapper is disposed.
                    return _result.Body;
                }
            }
    }
}
