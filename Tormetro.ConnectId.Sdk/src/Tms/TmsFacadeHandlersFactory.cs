/*
 * Builds the incoming-message handlers for the three TMS confirmation types. All of them share the
 * given cache, and each wraps the message text in its own MessageReceived subtype.
 */
using System.Collections.Generic;
using Tormetro.ConnectId.Sdk.MessageHandlers;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public static class TmsFacadeHandlersFactory
    {
        /// <summary>
        /// Each call returns a new list of new handlers.
        /// </summary>
        public static IEnumerable<IMessageHandler> CreateMessageHandlers(ICorrelationIdBasedItemContainer<MessageReceived> cache)
            => new List<IMessageHandler>
            {
                new CorrelationIdContainerBasedMessageHandler<MessageReceived>("domestic-transfer-confirmation", cache, s => new DomesticTransferConfirmationMessageReceived(s)),
                new CorrelationIdContainerBasedMessageHandler<MessageReceived>("first-pro-registration-confirmation", cache, s => new FirstProRegistrationMessageReceived(s)),
                new CorrelationIdContainerBasedMessageHandler<MessageReceived>("proof-of-payment-confirmation", cache, s => new ProofOfPaymentConfirmationMessageReceived(s))
            };
    }
}
