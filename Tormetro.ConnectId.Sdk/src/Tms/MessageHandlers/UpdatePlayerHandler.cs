/*
 * Raises TmsUpdatePlayerReceived for each incoming "update-player" message, giving subscribers the
 * deserialized PersonLocal and the message sender.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Tms.MessageHandlers
{
    public class UpdatePlayerHandler : IMessageHandler
    {
        private readonly TmsMessageDeserializer messageDeserializer;

        public delegate void TmsUpdatePlayerEventHandler(PersonLocal personLocal, string sender);

        /// <summary>
        /// The empty initial handler keeps the event non-null, so it can be raised with no
        /// subscribers.
        /// </summary>
        public event TmsUpdatePlayerEventHandler TmsUpdatePlayerReceived = (l, p) => { };

        public UpdatePlayerHandler(TmsMessageDeserializer messageDeserializer)
        {
            this.messageDeserializer = messageDeserializer;
        }

        public bool CanHandle(string messageType)
        {
            return messageType == "update-player";
        }

        public void Handle(string messageType, Message message)
        {
            // Runs before the try, so errors from the deserializer, such as a missing Sender or
            // correlationId, are not rewrapped here.
            var personLocal = messageDeserializer.Deserialize<PersonLocal>(message, messageType);

            try
            {
                // Each subscriber runs in order; the first exception stops the rest and is wrapped
                // with the message type in its text.
                TmsUpdatePlayerReceived(personLocal, message.Sender);
            }
            catch (Exception exception)
            {
                throw new RegistrationFacadeException($"TMS '{messageType}' was not properly handled by the client.", exception);
            }
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType("update-player");
        }
    }
}
