/*
 * Registers a hashed person through asynchronous person API operations. Each method checks its
 * argument, logs, and builds a fresh AsyncApiCaller with a 120-second timeout and the current
 * wait-time strategy. It passes that caller three delegates: one starts the operation, one makes a
 * follow-up call by a string key, and one extracts a RegisterResponseType that is expected with
 * HTTP 201 Created, with a duplicated-entity handler.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.ErrorHandlers;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    public class IdDirectoryServiceAsyncApiClient: IdDirectoryServiceClient
    {
        /// <summary>
        /// Turned into a TimeSpan on every call, so a change applies to both methods.
        /// </summary>
        private readonly int DefaultTimeOutInSeconds = 120; // Default caller call timeout
        public IdDirectoryServiceAsyncApiClient(Func<IPerson> personApiFactory, Func<IOrganisation> organisationApiFactory, Func<IFacility> facilityApiFactory, ILogger logger, IActorResolver actorResolver)
            : base(personApiFactory, organisationApiFactory, facilityApiFactory, logger, actorResolver)
        {
        }

        public override async Task<RegisterResponseType> RegisterPersonAsync(HashedPersonType hashedPersonType)
        {
            if (hashedPersonType == null) throw new ArgumentNullException("hashedPersonType");

            Logger.Debug("Registering a person", hashedPersonType);
            AsyncApiCaller apiCaller = new AsyncApiCaller(TimeSpan.FromSeconds(DefaultTimeOutInSeconds), Logger, WaitTimeStrategyLocator.Current);
            // Each delegate invokes PersonApiFactory itself, so every call gets its API instance
            // from the factory rather than sharing one.
            return await apiCaller.Call(() => PersonApiFactory().RegisterAsyncByPersonWithHttpMessagesAsync(hashedPersonType),
                (s) => PersonApiFactory().RegisterAsyncByOperationidWithHttpMessagesAsync(s),
                (x) => x.ExtractResult<RegisterResponseType>(HttpStatusCode.Created, new DuplicatedEntityFoundHandler())).ConfigureAwait(false);
        }

        /// <summary>
        /// Same flow as RegisterPersonAsync, using the ForceRegister endpoints instead.
        /// </summary>
        public override async Task<RegisterResponseType> ForceRegisterPersonAsync(HashedPersonType hashedPersonType)
        {
            if (hashedPersonType == null) throw new ArgumentNullException("hashedPersonType");

            Logger.Debug("Force registering a person", hashedPersonType);
            AsyncApiCaller apiCaller = new AsyncApiCaller(TimeSpan.FromSeconds(DefaultTimeOutInSeconds), Logger, WaitTimeStrategyLocator.Current);
            return await apiCaller.Call(() => PersonApiFactory().ForceRegisterAsyncByPersonWithHttpMessagesAsync(hashedPersonType),
                (s) => PersonApiFactory().ForceRegisterAsyncByOperationidWithHttpMessagesAsync(s),
                (x) => x.ExtractResult<RegisterResponseType>(HttpStatusCode.Created, new DuplicatedEntityFoundHandler())).ConfigureAwait(false);
        }
    }
}
