/*
 * Reads an incoming TMS bus message into a typed object: it checks the Sender and the
 * correlationId property, then decodes the content as UTF-8 and deserializes it with an
 * XmlValidatingSerializer for T.
 */
using System.Text;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class TmsMessageDeserializer
    {
        private readonly IDirectoryResolver directoryResolver;
        public TmsMessageDeserializer(IDirectoryResolver directoryResolver)
        {
            this.directoryResolver = directoryResolver;
        }

        /// <summary>
        /// The message, its Properties and its Content are dereferenced without checks, so none of
        /// them may be null; requestType only appears in error texts.
        /// </summary>
        public T Deserialize<T>(Message message, string requestType)
        {
            var sender = message.Sender;
            var correlationId = message.Properties.GetValueOrDefault("correlationId");

            // Both checks are collected first so that one exception reports every problem; a
            // message missing both values gets two texts in a single RegistrationFacadeException.
            var errorBuilder = new CompositeErrorBuilder()
                .AddMessageForCase(string.IsNullOrEmpty(sender), $"The 'Sender' property cannot be null or empty " +
                                                                 $"in TMS '{requestType}' message.")
                .AddMessageForCase(string.IsNullOrEmpty(correlationId), $"The 'correlationId' property cannot be null or empty " +
                                                                        $"in TMS '{requestType}' message.");

            if (errorBuilder.AnyErrorDetected)
            {
                throw new RegistrationFacadeException(errorBuilder.Build());
            }

            // Empty content is passed on as null rather than as an empty string.
            var messageString = message.Content.Length == 0 ? null : Encoding.UTF8.GetString(message.Content);

            return new XmlValidatingSerializer<T>(directoryResolver).Deserialize(messageString);
        }
    }
}
