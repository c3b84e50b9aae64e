/*
 * Raises TmsAddPlayerReceived for each incoming "add-player" message, passing the deserialized
 * PersonLocal and the message sender to subscribers.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Tms.MessageHandlers
{
    public class AddPlayerHandler : IMessageHandler
    {
        private readonly TmsMessageDeserializer messageDeserializer;

        public delegate void TmsAddPlayerEventHandler(PersonLocal personLocal, string sender);

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event TmsAddPlayerEventHandler TmsAddPlayerReceived = (l, p) => { };

        public AddPlayerHandler(TmsMessageDeserializer messageDeserializer)
        {
            this.messageDeserializer = messageDeserializer;
        }

        public bool CanHandle(string messageType)
        {
            return messageType == "add-player";
        }

        public void Handle(string messageType, Message message)
        {
            // Deserialization sits outside the try, so its errors propagate as they are and are
            // not wrapped.
            var personLocal = messageDeserializer.Deserialize<PersonLocal>(message, messageType);

            try
            {
                // Subscribers run in turn; if one throws, later ones are skipped and the error is
                // wrapped as RegistrationFacadeException.
                TmsAddPlayerReceived(personLocal, message.Sender);
            }
            catch (Exception exception)
            {
                throw new RegistrationFacadeException($"TMS '{messageType}' was not properly handled by the client.", exception);
            }
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType("add-player");
        }
    }
}
