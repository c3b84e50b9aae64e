/*
 * Handles one configured message type whose body is person-local XML. It checks sender and
 * content, deserializes the XML with a serializer built from the given XSD directory resolver, and
 * passes the result with the sender to an IPersonLocalReceivedHandler.
 */
using System.Text;

using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;

using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    /// <summary>
    /// Manages messages received of type person-local (abiding by the person-local XSD).
    /// </summary>
    public class PersonLocalMessageHandler : IMessageHandler
    {
        private readonly IPersonLocalReceivedHandler handler;
        private readonly string handledMessageType;
        /// <summary>
        /// Built once in the constructor and reused for every message.
        /// </summary>
        private readonly PersonLocalXmlSerializer serializer;

        public PersonLocalMessageHandler(IPersonLocalReceivedHandler handler, string handledMessageType, IDirectoryResolver xsdDirectoryResolver)
        {
            this.handler = handler;
            this.handledMessageType = handledMessageType;
            this.serializer = new PersonLocalXmlSerializer(xsdDirectoryResolver);
        }

        public bool CanHandle(string messageType)
        {
            return messageType == handledMessageType;
        }

        public void Handle(string messageType, Message message)
        {
            var sender = message.Sender;

            // Unlike the person-details handler, an empty body decodes to an empty string here and
            // is rejected below instead of being passed on.
            string xmlData = Encoding.UTF8.GetString(message.Content);
            // Both errors are gathered, so a message lacking sender and content reports both in
            // one ValidationException.
            var compositeErrorBuilder = new CompositeErrorBuilder()
                .AddMessageForCase(string.IsNullOrEmpty(sender), "Invalid PersonLocal message received - there was no sender specified.")
                .AddMessageForCase(string.IsNullOrEmpty(xmlData), "Invalid PersonLocal message received - there was no content.");

            if (compositeErrorBuilder.AnyErrorDetected)
            {
                throw new ValidationException(compositeErrorBuilder.Build());
            }

            // Deserialization runs only after validation passes; how malformed XML is reported is
            // up to PersonLocalXmlSerializer.
            PersonLocal personLocal = serializer.Deserialize(xmlData);
            // Sender is passed unchanged, without the underscore split used for person-details.
            handler.Handle(personLocal, sender);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType(handledMessageType);
        }
    }
}
