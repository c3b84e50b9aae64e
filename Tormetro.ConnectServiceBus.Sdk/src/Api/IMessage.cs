namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Message operations: send to a queue, and peek-lock, delete and unlock on one's own queue.
    /// </summary>
    public partial interface IMessage
    {
        /// <summary>
        /// Sends the body to the recipient's queue with the action and the JSON of the message
        /// properties. 201 on success, 404 when the queue does not exist.
        /// </summary>
        Task<HttpOperationResponse<object>> SendByRecipientAndActionAndPropertiesWithHttpMessagesAsync(string recipient, byte[] body, string xAction = default(string), string xProperties = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Locks the next message of the caller's queue, waiting up to timeout seconds: 201 with
        /// its content and headers, 204 when none arrived.
        /// </summary>
        Task<HttpOperationResponse<object, MessagePeekLockByRequestHeaders>> PeekLockByRequestWithHttpMessagesAsync(int? timeout = 60, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Removes a locked message. 200 on success, 404 for an unknown message or lock.
        /// </summary>
        Task<HttpOperationResponse<object>> DeleteByRequestWithHttpMessagesAsync(string messageId, string lockToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Releases a locked message to be received again. 200 on success, 404 for an unknown
        /// message or lock.
        /// </summary>
        Task<HttpOperationResponse<object>> UnlockByRequestWithHttpMessagesAsync(string messageId, string lockToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
