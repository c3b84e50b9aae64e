// Part of the TMS replacement (see TmsReplacement.cs): takes one kind of declaration off the TMS
// queue and sends the confirmation, or the error that refuses it, back to the sender under the
// declaration's correlation id.
using System;
using System.Collections.Generic;
using System.Text;
using Tormetro.ConnectId.Sdk;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tms.Stub
{
    internal sealed class DeclarationHandler<TDeclaration, TResponse> : IMessageHandler
    {
        private readonly string declarationType;
        private readonly string confirmationType;
        private readonly ITormetroConnectServiceBusClient client;
        private readonly TmsMessageDeserializer deserializer;
        private readonly XmlValidatingSerializer<TResponse> responseSerializer = new XmlValidatingSerializer<TResponse>();
        private readonly Func<TDeclaration, TResponse> answer;
        private readonly Func<string, TResponse> refuse;

        public DeclarationHandler(string declarationType, string confirmationType, ITormetroConnectServiceBusClient client,
            TmsMessageDeserializer deserializer, Func<TDeclaration, TResponse> answer, Func<string, TResponse> refuse)
        {
            this.declarationType = declarationType;
            this.confirmationType = confirmationType;
            this.client = client;
            this.deserializer = deserializer;
            this.answer = answer;
            this.refuse = refuse;
        }

        public bool CanHandle(string messageType)
        {
            return messageType == declarationType;
        }

        public void Handle(string messageType, Message message)
        {
            TResponse response;
            try
            {
                response = answer(deserializer.Deserialize<TDeclaration>(message, messageType));
            }
            catch (RegistrationFacadeException exception)
            {
                // No sender or no correlation id: there is nobody to answer.
                Console.WriteLine($"TMS: {messageType} dropped unanswered: {exception.Message.Trim()}");
                return;
            }
            catch (Exception exception)
            {
                response = refuse(Reason(exception));
            }

            var recipient = message.ReplyTo ?? message.Sender;
            var correlationId = message.Properties[MessageProperties.CorrelationId];
            var content = Encoding.UTF8.GetBytes(responseSerializer.Serialize(response));
            var properties = new Dictionary<string, string> { { MessageProperties.CorrelationId, correlationId } };

            client.Send(recipient, content, confirmationType, properties).GetAwaiter().GetResult();
            Console.WriteLine($"TMS: {messageType} from {message.Sender} answered with {confirmationType}: {response}");
        }

        private static string Reason(Exception exception)
        {
            if (exception is XmlDeserializationException xmlException && xmlException.InnerException == null)
            {
                return xmlException.ToString();
            }

            return (exception.InnerException ?? exception).Message;
        }

        public override string ToString()
        {
            return $"{GetType().Name} ({declarationType})";
        }
    }
}
