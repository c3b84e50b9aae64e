/*
 * Wraps the message endpoints of the service bus API: sending to a recipient queue, peek-locking
 * the next message, and deleting or unlocking a locked message. Each call builds its path or JSON
 * body and hands it to Client.SendOperationAsync with the status it expects: Created for send and
 * peek-lock, OK for delete and unlock. Peek-lock also returns typed response headers, which carry
 * the action, properties and broker properties. Delete and unlock take the message id and lock
 * token that come from a peek-lock.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Message operations.
    /// </summary>
    public partial class Message : IServiceOperations<TORMETROConnectServiceBusV3>, IMessage
    {
        /// <summary>
        /// Initializes a new instance of the Message class.
        /// </summary>
        /// <param name='client'>
        /// Reference to the service client.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public Message(TORMETROConnectServiceBusV3 client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the TORMETROConnectServiceBusV3
        /// </summary>
        public TORMETROConnectServiceBusV3 Client { get; private set; }

        public Task<HttpOperationResponse<object>> SendByRecipientAndActionAndPropertiesWithHttpMessagesAsync(string recipient, byte[] body, string xAction = default(string), string xProperties = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the recipient is checked; body, action and properties may all be null at this
            // point.
            if (recipient == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "recipient");
            }

            // The recipient goes through Escape and replaces the {recipient} placeholder in the
            // queue messages path.
            var path = ServiceBusPaths.MessagesOfQueue.Replace("{recipient}", TORMETROConnectServiceBusV3.Escape(recipient));
            // Action and properties travel as request headers. Either may be null, as the defaults
            // allow, and is passed to SendOperationAsync as it is.
            var headers = new Dictionary<string, string>
            {
                { ServiceBusPaths.ActionHeader, xAction },
                { ServiceBusPaths.PropertiesHeader, xProperties }
            };
            return Client.SendOperationAsync(HttpMethod.Post, path, TORMETROConnectServiceBusV3.BinaryContent(body), headers,
                HttpStatusCode.Created, false, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object, MessagePeekLockByRequestHeaders>> PeekLockByRequestWithHttpMessagesAsync(int? timeout = 60, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The timeout, 60 by default, goes in the JSON body rather than the URL. The response
            // carries its headers as MessagePeekLockByRequestHeaders.
            return Client.SendOperationAsync<MessagePeekLockByRequestHeaders>(HttpMethod.Post, ServiceBusPaths.PeekLock,
                Client.JsonContent(new TimeoutableMessageRequest(timeout)), null, HttpStatusCode.Created, true, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> DeleteByRequestWithHttpMessagesAsync(string messageId, string lockToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Neither the id nor the lock token is checked for null here; both go into a
            // LockedMessageRequest body.
            return Client.SendOperationAsync(HttpMethod.Post, ServiceBusPaths.Delete,
                Client.JsonContent(new LockedMessageRequest(messageId, lockToken)), null, HttpStatusCode.OK, false, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> UnlockByRequestWithHttpMessagesAsync(string messageId, string lockToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses the same request body as delete and differs only in the path it posts to.
            return Client.SendOperationAsync(HttpMethod.Post, ServiceBusPaths.Unlock,
                Client.JsonContent(new LockedMessageRequest(messageId, lockToken)), null, HttpStatusCode.OK, false, customHeaders, cancellationToken);
        }
    }
}
