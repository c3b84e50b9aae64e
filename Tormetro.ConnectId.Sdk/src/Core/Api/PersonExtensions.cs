namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Models;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for Person.
    /// </summary>
    public static class PersonExtensions
    {
            /// <summary>
            /// Get person by given ID
            /// </summary>
            /// <remarks>
            /// Choose which ID to use at X-TORMETRO-ID-Type header.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object GetByPersonfifaid(this IPerson operations, string personTormetroId)
            {
                // Blocks the calling thread until the request completes. GetAwaiter().GetResult()
                // rethrows the original exception rather than an AggregateException. Every
                // synchronous wrapper in this class follows the same pattern.
                return operations.GetByPersonfifaidAsync(personTormetroId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get person by given ID
            /// </summary>
            /// <remarks>
            /// Choose which ID to use at X-TORMETRO-ID-Type header.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetByPersonfifaidAsync(this IPerson operations, string personTormetroId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passes null for the custom headers. ConfigureAwait(false) keeps the continuation
                // off the caller's synchronization context.
                using (var _result = await operations.GetByPersonfifaidWithHttpMessagesAsync(personTormetroId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is already deserialized when the using block disposes the HTTP request
                    // and response, so the returned object stays usable afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Find duplicate persons
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object GetDuplicates(this IPerson operations, GetDuplicatesRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the duplicate search finishes. xActorDetails may be left null; it
                // is forwarded unchanged.
                return operations.GetDuplicatesAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Find duplicate persons
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetDuplicatesAsync(this IPerson operations, GetDuplicatesRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed on return; only the deserialized body leaves
                // this method.
                using (var _result = await operations.GetDuplicatesWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Find duplicate persons by TORMETRO ID
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object GetDuplicatesByTORMETROId(this IPerson operations, GetDuplicatesByTORMETROIdRequestType body, string xActorDetails = default(string))
            {
                // Synchronous form of the duplicate search keyed by TORMETRO ID; it blocks the
                // caller.
                return operations.GetDuplicatesByTORMETROIdAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Find duplicate persons by TORMETRO ID
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetDuplicatesByTORMETROIdAsync(this IPerson operations, GetDuplicatesByTORMETROIdRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Custom headers are always null here; a caller who needs extra headers must call
                // the WithHttpMessages method directly.
                using (var _result = await operations.GetDuplicatesByTORMETROIdWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Data Provider registration
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object GetPrimaryDataProviderRegistrationByPersonfifaid(this IPerson operations, string personTormetroId)
            {
                // Blocks the calling thread until the registration lookup completes.
                return operations.GetPrimaryDataProviderRegistrationByPersonfifaidAsync(personTormetroId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Data Provider registration
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetPrimaryDataProviderRegistrationByPersonfifaidAsync(this IPerson operations, string personTormetroId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the deserialized body is returned; status code and headers are dropped
                // along with the disposed response.
                using (var _result = await operations.GetPrimaryDataProviderRegistrationByPersonfifaidWithHttpMessagesAsync(personTormetroId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a person
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object Register(this IPerson operations, RegisterPersonRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the registration request completes; server errors surface as the
                // exception thrown by the underlying call.
                return operations.RegisterAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a person
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> RegisterAsync(this IPerson operations, RegisterPersonRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same request shape as ForceRegisterAsync; the two differ only in which operation
                // of IPerson is called.
                using (var _result = await operations.RegisterWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a person without duplicate check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object ForceRegister(this IPerson operations, RegisterPersonRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the request completes. It calls the forced variant, which the
                // summary describes as skipping the duplicate check.
                return operations.ForceRegisterAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a person without duplicate check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ForceRegisterAsync(this IPerson operations, RegisterPersonRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposes the response after reading Body, as in the other wrappers.
                using (var _result = await operations.ForceRegisterWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a person
            /// </summary>
            /// <remarks>
            /// Choose which ID to use at X-TORMETRO-ID-Type header.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object UpdatePersonByForce(this IPerson operations, UpdatePersonRequestType body, bool? force = false, string xActorDetails = default(string))
            {
                // force defaults to false but is nullable, so a caller can pass null explicitly;
                // the value is forwarded unchanged.
                return operations.UpdatePersonByForceAsync(body, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a person
            /// </summary>
            /// <remarks>
            /// Choose which ID to use at X-TORMETRO-ID-Type header.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UpdatePersonByForceAsync(this IPerson operations, UpdatePersonRequestType body, bool? force = false, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Forwards force as given. What null means is left to IPerson and the service.
                using (var _result = await operations.UpdatePersonByForceWithHttpMessagesAsync(body, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Merge person registrations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object Merge(this IPerson operations, MergePersonsRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the merge request completes.
                return operations.MergeAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Merge person registrations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> MergeAsync(this IPerson operations, MergePersonsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body of the merge response is returned.
                using (var _result = await operations.MergeWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unmerge merged person registrations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object Unmerge(this IPerson operations, UnmergePersonsRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the unmerge request completes.
                return operations.UnmergeAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unmerge merged person registrations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UnmergeAsync(this IPerson operations, UnmergePersonsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body of the unmerge response is returned.
                using (var _result = await operations.UnmergeWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add new issuer on person without duplicate check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object AddRegistrationsByForce(this IPerson operations, AddRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string))
            {
                // Despite the summary, force defaults to false here; the caller must pass true for
                // the forced behaviour.
                return operations.AddRegistrationsByForceAsync(body, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add new issuer on person without duplicate check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> AddRegistrationsByForceAsync(this IPerson operations, AddRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // force is forwarded unchanged, including null.
                using (var _result = await operations.AddRegistrationsByForceWithHttpMessagesAsync(body, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update license information
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object UpdateRegistrationsByForce(this IPerson operations, UpdateRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string))
            {
                // force defaults to false; pass true explicitly for the forced update.
                return operations.UpdateRegistrationsByForceAsync(body, force, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update license information
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> UpdateRegistrationsByForceAsync(this IPerson operations, UpdateRegistrationsRequestType body, bool? force = false, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body is returned; the response wrapper is disposed.
                using (var _result = await operations.UpdateRegistrationsByForceWithHttpMessagesAsync(body, force, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Deactivate licenses in bulk
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object BulkDeactivateRegistrations(this IPerson operations, BulkDeactivateRegistrationsRequestType body, string xActorDetails = default(string))
            {
                // Blocks until the whole bulk request completes; per-person outcomes come back
                // inside the returned body.
                return operations.BulkDeactivateRegistrationsAsync(body, xActorDetails).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Deactivate licenses in bulk
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> BulkDeactivateRegistrationsAsync(this IPerson operations, BulkDeactivateRegistrationsRequestType body, string xActorDetails = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // A single request carries every person in body.Persons.
                using (var _result = await operations.BulkDeactivateRegistrationsWithHttpMessagesAsync(body, xActorDetails, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get TORMETRO ID's merged into this id (if any)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static object GetMergedSecondaryTormetroIdsByPersonfifaid(this IPerson operations, string personTormetroId)
            {
                // Blocks until the lookup completes.
                return operations.GetMergedSecondaryTormetroIdsByPersonfifaidAsync(personTormetroId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get TORMETRO ID's merged into this id (if any)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> GetMergedSecondaryTormetroIdsByPersonfifaidAsync(this IPerson operations, string personTormetroId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body is returned; per the summary it may hold no merged IDs.
                using (var _result = await operations.GetMergedSecondaryTormetroIdsByPersonfifaidWithHttpMessagesAsync(personTormetroId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    }
}
