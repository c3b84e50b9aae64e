/*
 * Handles "person-details" messages: it checks that the sender and the correlationId property are
 * present, decodes the body as UTF-8, and raises PersonDetailsReceived with a PersonDetails built
 * from them. Both checks are gathered before any throw, so a single ValidationException reports
 * every missing value.
 */
using System.Text;

using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectServiceBus.Sdk;

using static Tormetro.ConnectId.Sdk.BackgroundListener;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    internal class PersonDetailsHandler : IMessageHandler
    {
        /// <summary>
        /// Event raised when a person-details message is received.
        /// </summary>
        public event PersonDetailsEventHandler PersonDetailsReceived = delegate { };

        /// <summary>
        /// Determines if the message handler can handle <paramref name="messageType"/>.
        /// </summary>
        public bool CanHandle(string messageType)
        {
            return messageType == "person-details";
        }

        /// <summary>
        /// Instantiates a <see cref="PersonDetails" /> object with the relevant information received and raises the
        /// <see cref="PersonDetailsReceived"/> event.
        /// </summary>
        public void Handle(string messageType, Message message)
        {
            var sender = message.Sender;
            // A null or empty value here fails the check below.
            var correlationId = message.Properties.GetValueOrDefault("correlationId");

            var compositeErrorBuilder = new CompositeErrorBuilder()
                .AddMessageForCase(string.IsNullOrEmpty(sender), "The 'Sender' property cannot be null or empty in person details message.")
                .AddMessageForCase(string.IsNullOrEmpty(correlationId), "The 'correlationId' property cannot be null or empty in person details message.");

            if (compositeErrorBuilder.AnyErrorDetected)
            {
                throw new ValidationException(compositeErrorBuilder.Build());
            }

            // An empty body becomes null XmlData, not an empty string.
            string messageContent = message.Content.Length == 0 ? null : Encoding.UTF8.GetString(message.Content);

            // SourceOrganisationId is the part of Sender before the first underscore, e.g.
            // "org42_node1" gives "org42"; a sender with no underscore is used whole. The ?. never
            // meets a null sender, because an empty sender has already thrown.
            var person = new PersonDetails
            {
                XmlData = messageContent,
                SourceOrganisationId = sender?.Split('_')[0],
                CorrelationId = correlationId
            };

            // The event starts with an empty delegate, so raising it needs no null check; an
            // exception from a subscriber propagates out of Handle.
            PersonDetailsReceived(person);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType("person-details");
        }
    }
}
