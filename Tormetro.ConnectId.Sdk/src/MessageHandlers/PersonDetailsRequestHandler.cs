using System;

using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectServiceBus.Sdk;

using static Tormetro.ConnectId.Sdk.BackgroundListener;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    internal class PersonDetailsRequestHandler : IMessageHandler
    {
        /// <summary>
        /// Event raised when a person-details-request message is received.
        /// </summary>
        public event PersonDetailsRequestEventHandler PersonDetailsRequestReceived = delegate { };

        /// <summary>
        /// Raised when unable to send person details.
        /// </summary>
        public event EventHandler<FailedToSendPersonDetailsEventArgs> FailedToSendPersonDetails;

        /// <summary>
        /// Determines if the message handler can handle <paramref name="messageType"/>.
        /// </summary>
        public bool CanHandle(string messageType)
        {
            return messageType == "person-details-request";
        }

        /// <summary>
        /// Instantiates a <see cref="PersonDetailsRequest" /> object with the relevant information received and raises the
        /// <see cref="PersonDetailsRequestReceived"/> event.
        /// </summary>
        public void Handle(string messageType, Message message)
        {
            // ReplyTo, uniqueTormetroId and correlationId are all needed to address and match the
            // reply, so each is checked before a request is built.
            var uniqueTormetroId = message.Properties.GetValueOrDefault("uniqueTormetroId");
            var correlationId = message.Properties.GetValueOrDefault("correlationId");

            var compositeErrorBuilder = new CompositeErrorBuilder()
                .AddMessageForCase(string.IsNullOrEmpty(message.ReplyTo), "The 'ReplyTo' property cannot be null or empty in a person details request message.")
                .AddMessageForCase(string.IsNullOrEmpty(uniqueTormetroId), "The 'uniqueTormetroId' property cannot be null or empty in a person details request message.")
                .AddMessageForCase(string.IsNullOrEmpty(correlationId), "The 'correlationId' property cannot be null or empty in a person details request message.");

            // Validation failure throws before any subscriber runs.
            if (compositeErrorBuilder.AnyErrorDetected)
            {
                throw new ValidationException(compositeErrorBuilder.Build());
            }

            // The original message is passed along so subscribers can reply using its properties.
            var personDetailsRequest = new PersonDetailsRequest(message.ReplyTo, uniqueTormetroId, correlationId, message);

            // Only service-bus send failures from subscribers are turned into the
            // FailedToSendPersonDetails event; any other exception still propagates to the caller.
            try
            {
                PersonDetailsRequestReceived(personDetailsRequest);
            }
            catch (TormetroConnectServiceBusException ex)
            {
                OnFailedToSendPersonDetails(ex);
            }
        }

        private void OnFailedToSendPersonDetails(TormetroConnectServiceBusException exception)
        {
            // With no subscribers this event is skipped, and the send failure is then lost without
            // any trace.
            FailedToSendPersonDetails?.Invoke(this, new FailedToSendPersonDetailsEventArgs(exception));
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType("person-details-request");
        }
    }
}
