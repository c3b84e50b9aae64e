/*
 * Public entry point for TMS requests. Each call generates its own correlation id and sends
 * through ITmsClient; for declarations and payments it then waits for the matching response. The
 * waiting methods create an awaiter over a correlation-id cache that yields a typed response
 * deserialized from stored MessageReceived items: a null result is treated as a timeout, a
 * non-null Error as a rejection, and otherwise the confirmation id is returned. AddPlayer and
 * UpdatePlayer only send and return the correlation id. Every public method logs a failure with
 * its correlation id and rethrows it unchanged.
 */
using System;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class TmsFacade : ITmsFacade
    {
        private readonly ITmsClient tmsClient;
        private readonly ILogger logger;
        private readonly ICachePollingResponseAwaitersFactory awaitersFactory;
        /// <summary>
        /// Typed views used by the waiting methods; with the first constructor all three wrap one
        /// shared MessageReceived cache.
        /// </summary>
        private readonly ICorrelationIdBasedItemProvider<Core.XmlParser.Transfer.DomesticTransferDeclarationResponse> domesticTransferDeclarationResponseCache;
        private readonly ICorrelationIdBasedItemProvider<Core.XmlParser.FirstProRegistration.FirstProRegistrationResponse> firstProRegistrationConfirmationCache;
        private readonly ICorrelationIdBasedItemProvider<Core.XmlParser.ProofOfPayment.ProofOfPaymentResponse> proofOfPaymentConfirmationCache;

        /// <summary>
        /// Convenience constructor: builds its own TmsClient and, for each optional argument left
        /// null, a default directory resolver, in-memory response cache or awaiter factory. A null
        /// serviceBusClient or logger is rejected by the TmsClient constructor.
        /// </summary>
        public TmsFacade(ITormetroConnectServiceBusClient serviceBusClient,
            ILogger logger,
            ICachePollingResponseAwaitersFactory customAwaitersFactory = null,
            ICorrelationIdBasedItemProvider<MessageReceived> customResponseCache = null,
            IDirectoryResolver customDirectoryResolver = null)
        {
            this.logger = logger;
            var directoryResolver = customDirectoryResolver ?? new XsdSchemasDirectoryResolver();

            tmsClient = new TmsClient(serviceBusClient, logger, directoryResolver);

            // The default cache is created with a ten-minute TimeSpan; the three typed caches
            // below all read from this single instance by correlation id.
            var internalCache = customResponseCache ?? new CorrelationIdBasedInMemoryCache<MessageReceived>(TimeSpan.FromMinutes(10));
            domesticTransferDeclarationResponseCache = CreateDomesticTransferDeclarationResponseDeserializingCache(internalCache, customDirectoryResolver);
            firstProRegistrationConfirmationCache = CreateFirstProRegistrationDeserializingCache(internalCache, customDirectoryResolver);
            proofOfPaymentConfirmationCache = CreateProofOfPaymentDeserializingCache(internalCache, customDirectoryResolver);

            // Built with 50, the same value the other constructor uses for its default.
            awaitersFactory = customAwaitersFactory ?? new CachePollingResponseAwaitersFactory(50);
        }

        /// <summary>
        /// Injection constructor: every dependency is stored as given without null checks, except
        /// that a null awaiter factory is replaced by the default one.
        /// </summary>
        public TmsFacade(ITmsClient tmsClient,
            ILogger logger,
            ICachePollingResponseAwaitersFactory responseAwaiterFactory,
            ICorrelationIdBasedItemProvider<DomesticTransferDeclarationResponse> domesticTransferDeclarationResponseCache,
            ICorrelationIdBasedItemProvider<Core.XmlParser.FirstProRegistration.FirstProRegistrationResponse> firstProRegistrationConfirmationCache,
            ICorrelationIdBasedItemProvider<Core.XmlParser.ProofOfPayment.ProofOfPaymentResponse> proofOfPaymentConfirmationCache)
        {
            this.tmsClient = tmsClient;
            this.logger = logger;
            this.domesticTransferDeclarationResponseCache = domesticTransferDeclarationResponseCache;
            this.firstProRegistrationConfirmationCache = firstProRegistrationConfirmationCache;
            this.proofOfPaymentConfirmationCache = proofOfPaymentConfirmationCache;
            awaitersFactory = responseAwaiterFactory ?? new CachePollingResponseAwaitersFactory(50);
        }
        
        /// <summary>
        /// Adapts the untyped MessageReceived cache into one that returns
        /// DomesticTransferDeclarationResponse, deserializing with an XmlValidatingSerializer of
        /// that type.
        /// </summary>
        private static DeserializingCorrelationIdBasedItemProvider<DomesticTransferDeclarationResponse, MessageReceived> CreateDomesticTransferDeclarationResponseDeserializingCache(
            ICorrelationIdBasedItemProvider<MessageReceived> itemProvider, IDirectoryResolver directoryResolver)
        {
            return new DeserializingCorrelationIdBasedItemProvider<DomesticTransferDeclarationResponse, MessageReceived>(itemProvider,
                 new XmlValidatingSerializer<DomesticTransferDeclarationResponse>(directoryResolver));
        }

        /// <summary>
        /// Same adaptation for first pro registration responses.
        /// </summary>
        private static DeserializingCorrelationIdBasedItemProvider<Core.XmlParser.FirstProRegistration.FirstProRegistrationResponse, MessageReceived> CreateFirstProRegistrationDeserializingCache(
            ICorrelationIdBasedItemProvider<MessageReceived> itemProvider, IDirectoryResolver directoryResolver)
        {
            return new DeserializingCorrelationIdBasedItemProvider<Core.XmlParser.FirstProRegistration.FirstProRegistrationResponse, MessageReceived>(itemProvider,
                 new XmlValidatingSerializer<Core.XmlParser.FirstProRegistration.FirstProRegistrationResponse>(directoryResolver));
        }

        /// <summary>
        /// Same adaptation for proof of payment responses.
        /// </summary>
        private static DeserializingCorrelationIdBasedItemProvider<Core.XmlParser.ProofOfPayment.ProofOfPaymentResponse, MessageReceived> CreateProofOfPaymentDeserializingCache(
            ICorrelationIdBasedItemProvider<MessageReceived> itemProvider, IDirectoryResolver directoryResolver)
        {
            return new DeserializingCorrelationIdBasedItemProvider<Core.XmlParser.ProofOfPayment.ProofOfPaymentResponse, MessageReceived>(itemProvider,
                 new XmlValidatingSerializer<Core.XmlParser.ProofOfPayment.ProofOfPaymentResponse>(directoryResolver));
        }

        /// <summary>
        /// Sends the declaration, then waits up to timeout for the response with the same
        /// correlation id and returns its TmsTransferId.
        /// </summary>
        public async Task<long> DeclareDomesticTransferAndWaitForTransferId(DomesticTransferDeclaration declaration, TimeSpan timeout)
        {
            // A new id per call ties the sent request to its response in the cache and to every
            // log line about it.
            var correlationId = CorrelationId.Create();

            try
            {
                // The send must complete before waiting starts; if it throws, no awaiter is
                // created and the error goes straight to the catch below.
                await tmsClient.DeclareDomesticTransfer(correlationId, declaration).ConfigureAwait(false);
                var response = await awaitersFactory.CreateAwaiter(domesticTransferDeclarationResponseCache)
                    .WaitForResponse(timeout, correlationId)
                    .ConfigureAwait(false);

                // The code treats a null result as a timeout and reports it together with the
                // correlation id.
                if (response == null)
                {
                    throw new ResponseNotReceivedException($"Transfer ID has not arrived within the specified timeout", correlationId);
                }

                // A response carrying an Error means the declaration was rejected; only the
                // error's message text goes into the exception.
                if (response.Error != null)
                {
                    throw new DeclarationRejectedException("Domestic Transfer Declaration", response.Error.Message);
                }

                // Only reached when Error is null, and then Confirmation is read for the id.
                return response.Confirmation.TmsTransferId;
            }
            catch (Exception exception)
            {
                // The exceptions thrown above also land here, so timeouts and rejections are
                // logged too before the bare throw rethrows them with their stack trace.
                logger.Error(exception, CorrelationIdFormatter.Format(correlationId) + "Failed to send Domestic Transfer Declaration");
                throw;
            }
        }

        /// <summary>
        /// Same flow as the domestic transfer method, but returns TmsFirstRegistrationId from the
        /// first pro registration response.
        /// </summary>
        public async Task<long> DeclareFirstProRegistrationAndWaitForRegistrationId(Core.XmlParser.FirstProRegistration.FirstProRegistration registration, TimeSpan timeout)
        {
            var correlationId = CorrelationId.Create();

            try
            {
                await tmsClient.DeclareFirstProRegistration(correlationId, registration).ConfigureAwait(false);
                var response = await awaitersFactory.CreateAwaiter(firstProRegistrationConfirmationCache)
                    .WaitForResponse(timeout, correlationId)
                    .ConfigureAwait(false);

                if (response == null)
                {
                    throw new ResponseNotReceivedException($"First Registration ID has not arrived within the specified timeout", correlationId);
                }

                if (response.Error != null)
                {
                    throw new DeclarationRejectedException("First Pro Registration", response.Error.Message);
                }

                return response.Confirmation.TmsFirstRegistrationId;
            }
            catch (Exception exception)
            {
                logger.Error(exception, CorrelationIdFormatter.Format(correlationId) + "Failed to send First Pro Registration");
                throw;
            }
        }

        /// <summary>
        /// Sends only and returns the correlation id once the send completes; no response is
        /// awaited here.
        /// </summary>
        public async Task<string> AddPlayer(PersonLocal personLocal)
        {
            var correlationId = CorrelationId.Create();

            try
            {
                await tmsClient.AddPlayer(correlationId, personLocal).ConfigureAwait(false);
                return correlationId;
            }
            catch (Exception exception)
            {
                logger.Error(exception, CorrelationIdFormatter.Format(correlationId) + "Failed to add player");
                throw;
            }
        }

        /// <summary>
        /// Same as AddPlayer, but with the update-player request.
        /// </summary>
        public async Task<string> UpdatePlayer(PersonLocal personLocal)
        {
            var correlationId = CorrelationId.Create();

            try
            {
                await tmsClient.UpdatePlayer(correlationId, personLocal).ConfigureAwait(false);
                return correlationId;
            }
            catch (Exception exception)
            {
                logger.Error(exception, CorrelationIdFormatter.Format(correlationId) + "Failed to update player");
                throw;
            }
        }

        /// <summary>
        /// Same send-then-wait flow for proof of payment, returning the confirmation's PaymentId.
        /// </summary>
        public async Task<long> ProvePaymentAndWaitForPaymentId(Core.XmlParser.ProofOfPayment.ProofOfPayment proofOfPayment, TimeSpan timeout)
        {
            var correlationId = CorrelationId.Create();
            try
            {
                await tmsClient.ProvePayment(correlationId, proofOfPayment).ConfigureAwait(false);
                var response = await awaitersFactory.CreateAwaiter(proofOfPaymentConfirmationCache)
                    .WaitForResponse(timeout, correlationId)
                    .ConfigureAwait(false);

                if (response == null)
                {
                    throw new ResponseNotReceivedException($"Proof Of Payment ID has not arrived within the specified timeout", correlationId);
                }

                if (response.Error != null)
                {
                    throw new DeclarationRejectedException("Proof Of Payment", response.Error.Message);
                }

                return response.Confirmation.PaymentId;
            }
            catch (Exception exception)
            {
                logger.Error(exception, CorrelationIdFormatter.Format(correlationId) + "Failed to send Proof Of Payment");
                throw;
            }
        }
    }
}
