/*
 * Message handler for one configured message type that turns each message body into an object
 * through a supplied factory and stores it in a container under the message's correlationId
 * property. CanHandle compares the type exactly. Handle requires the correlation id, decodes the
 * body as UTF-8, calls the factory and puts the result, so the item can later be found by that id.
 */
using System;
using System.Text;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    public class CorrelationIdContainerBasedMessageHandler<TConfirmationMessageReceived> : IMessageHandler
    {
        private readonly string messageType;

        private readonly ICorrelationIdBasedItemContainer<TConfirmationMessageReceived> responsesCache;

        private readonly Func<string, TConfirmationMessageReceived> messageFactory;

        public CorrelationIdContainerBasedMessageHandler(string messageType,
            ICorrelationIdBasedItemContainer<TConfirmationMessageReceived> responsesCache,
            Func<string, TConfirmationMessageReceived> messageFactory)
        {
            this.messageType = messageType;
            this.responsesCache = responsesCache;
            this.messageFactory = messageFactory;
        }

        public bool CanHandle(string messageType)
        {
            // Ordinal, case-sensitive comparison; a null type never matches a non-null configured
            // type.
            return this.messageType == messageType;
        }

        public void Handle(string messageType, Message message)
        {
            // A missing key or a null or empty value throws ValidationException before the body is
            // read or the factory is called.
            if (!message.Properties.TryGetValue("correlationId", out var correlationId) || string.IsNullOrEmpty(correlationId))
            {
                throw new ValidationException("The 'correlationId' property cannot be null or empty.");
            }

            // An empty body reaches the factory as null, not as an empty string.
            string messageContent = message.Content.Length == 0 ? null : Encoding.UTF8.GetString(message.Content);

            var messageReceived = messageFactory(messageContent);

            // What happens when a correlation id arrives twice is decided by the container's Put.
            responsesCache.Put(correlationId, messageReceived);
        }

        public override string ToString()
        {
            return this.ShortGenericNameWithMessageType(messageType);
        }
    }
}
