/*
 * Catch-all handler that accepts every message type and passes the message to a supplied callback,
 * wrapping any exception the callback throws.
 */
using System;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    internal class GenericMessageHandler : IMessageHandler
    {
        private readonly Action<Message> messageHandler;

        public GenericMessageHandler(Action<Message> messageHandler)
        {
            this.messageHandler = messageHandler;
        }

        public bool CanHandle(string messageType)
        {
            // True for any type, including null.
            return true;
        }

        public void Handle(string messageType, Message message)
        {
            try
            {
                messageHandler(message);
            }
            catch (Exception e)
            {
                // The caught exception is kept as the inner exception; the message type is not
                // used.
                throw new RegistrationFacadeException("Generic message was not properly handled by the client.", e);
            }
        }

        public override string ToString()
        {
            return this.FullName();
        }
    }
}
