/*
 * Answers a person-details request. It asks the provider for the details, then sends them as a
 * person-details message to the request's ReplyTo address. The message carries the request's
 * correlation ID and the SDK version string, so the reply can be matched to the request.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk
{
    public class DefaultPersonDetailsRequestReceivedHandler : IAsyncEventHandler<PersonDetailsRequest>
    {
        public IPersonDetailsProvider Provider { get; }
        public ITormetroConnectServiceBusClient Client { get; }

        public DefaultPersonDetailsRequestReceivedHandler(
            ITormetroConnectServiceBusClient client,
            IPersonDetailsProvider provider)
        {
            Client = client;
            Provider = provider;
        }

        public Task HandleAsync(PersonDetailsRequest personDetailsRequest)
        {
            var personDetails = Provider.GetPersonDetails(personDetailsRequest);

            var receiver = personDetailsRequest.ReplyTo;

            var properties = new Dictionary<string, string>
            {
                { MessageProperties.CorrelationId, personDetailsRequest.CorrelationId },
                { MessageProperties.Version, SdkVersionHelper.TechnologyWithVersion }
            };

            // A null result from the provider is still sent, with a null body. Any other result is
            // UTF-8 encoded.
            var message = personDetails == null ? null : Encoding.UTF8.GetBytes(personDetails);
            return Client.Send(receiver, message, ActionTypes.PersonDetails, properties);
        }
    }
}
