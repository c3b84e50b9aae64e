namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Tormetro.ConnectServiceBus.Sdk.Api.Models;
    using Microsoft.Rest;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Each synchronous wrapper here blocks on its async twin, and each async method returns only
    /// the body and disposes the HTTP response. Callers therefore lose status codes and headers and
    /// must call the IMessage WithHttpMessages methods directly to read them.
    /// </summary>
    public static class MessageExtensions
    {
            /// <summary>
            /// This endpoint allows you to send messages to TORMETRO Connect Service Bus.
            ///You just need to specify recipient, body and the following TORMETRO Connect
            ///Service Bus message properties inside your request to send the message:
            ///
            ///**label:** The message label.
            ///This property is required.
            ///If not specified, you receive a 400 Bad Request response.
            ///
            ///**expires\_in\_seconds:** The message expiration in IS8601 format PT\[Hours]H\[Minutes]M\[Seconds]S
            ///If not specified, a default of 14 days is used.
            ///1 minute is the minimum value, 90 days is the maximum.
            ///If an invalid value is provided (for example, a non-numeric value, a value outside the boundaries, or a negative number),
            ///you receive a 400 Bad Request response.
            ///
            ///**scheduled\_enqueue\_time\_utc:** If specified, this property inserts the
            ///message into the queue and that is when the message appears.
            ///The format must be yyyy-MM-ddTHH:mm:ss.fffZ (time in UTC) and the value should be greater than the current time,
            ///otherwise the message is delivered as soon as possible.
            ///You receive a 400 Bad Request response if:
            ///- The format is incorrect
            ///- The value is outside the allowed dates.
            ///Note: You must use this property when you send scheduled messages.
            ///</summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Message Body
            /// </param>
        public static object SendByRecipientAndActionAndProperties(this IMessage operations, string recipient, byte[] body, string xAction = default(string), string xProperties = default(string))
        {
            // GetAwaiter().GetResult() blocks the calling thread until the send finishes and
            // rethrows the original exception rather than an AggregateException. Calling it on a
            // thread with a single-threaded synchronization context risks a deadlock.
            return operations.SendByRecipientAndActionAndPropertiesAsync(recipient, body, xAction, xProperties).GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint allows you to send messages to TORMETRO Connect Service Bus.
        ///You just need to specify recipient, body and the following TORMETRO Connect
        ///Service Bus message properties inside your request to send the message:
        ///
        ///**label:** The message label.
        ///This property is required.
        ///If not specified, you receive a 400 Bad Request response.
        ///
        ///**expires\_in\_seconds:** The message expiration in IS8601 format PT\[Hours]H\[Minutes]M\[Seconds]S
        ///If not specified, a default of 14 days is used.
        ///1 minute is the minimum value, 90 days is the maximum.
        ///If an invalid value is provided (for example, a non-numeric value, a value outside the boundaries, or a negative number),
        ///you receive a 400 Bad Request response.
        ///
        ///**scheduled\_enqueue\_time\_utc:** If specified, this property inserts the
        ///message into the queue and that is when the message appears.
        ///The format must be yyyy-MM-ddTHH:mm:ss.fffZ (time in UTC) and the value should be greater than the current time,
        ///otherwise the message is delivered as soon as possible.
        ///You receive a 400 Bad Request response if:
        ///- The format is incorrect
        ///- The value is outside the allowed dates.
        ///Note: You must use this property when you send scheduled messages.
        ///</summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// Message Body
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> SendByRecipientAndActionAndPropertiesAsync(this IMessage operations, string recipient, byte[] body, string xAction = default(string), string xProperties = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, which the blocking wrapper above relies on. Null is passed for custom
            // headers, so only xAction and xProperties reach the request.
            using (var _result = await operations.SendByRecipientAndActionAndPropertiesWithHttpMessagesAsync(recipient, body, xAction, xProperties, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is read before the using block disposes the response. Its runtime type
                // depends on the status code the service returned, so callers must type-check the
                // object.
                return _result.Body;
            }
        }

        /// <summary>
        /// The TORMETRO Connect Service Bus Peek-Lock operation is a combination of two operations:
        ///- Peek
        ///- Lock
        ///
        /// Lock:
        ///This operation reads the message from the queue and makes the
        ///message invisible to other receivers for a specific period called lockDuration (30 seconds in this case).
        ///While a message is locked, the receiver has exclusive access to that message.
        ///When the message lock expires, it automatically becomes visible to other receivers.
        ///
        ///
        /// Peek:
        ///This operation is used to read messages from the queueAfter a client
        ///consumes a message using the Peek operation, this service locks the message for 30 seconds
        ///and waits for the client to process it. This concept is represented by the HTTP 201 response
        ///containing a Location header with the URI that identifies the message and the lock token.
        ///If no message exists in the queue, then this operation responds with an HTTP 204 response.
        ///If the requests reaches rate limit, it returns a HTTP 429 response with the property Retry-After in the header.
        ///
        ///When a client tries to peek a message, the response contains a message with two identifiers that uniquely locate the message in the queue
        ///(the Location response header): message ID and lock token.
        ///Sample Location: `GET /messages/{MessageId}/{LockToken}`
        ///Note: You need to use another operation, that is Unlock, when you want to unlock the message.
        ///</summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='timeout'>
        /// Message timeout defines the timespan a server waits for a message to
        ///become available should there not be a message available for immediate
        ///delivery. The value format is in ISO 8601 and must not exceed 60 seconds.
        ///Valid range: 1-60 seconds.
        /// </param>
        public static object PeekLockByRequest(this IMessage operations, int? timeout = 60)
        {
            // The default timeout of 60 is the upper end of the documented 1 to 60 second range.
            // Passing null leaves the timeout out and defers to the service's handling.
            return operations.PeekLockByRequestAsync(timeout).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The TORMETRO Connect Service Bus Peek-Lock operation is a combination of two operations:
        ///- Peek
        ///- Lock
        ///
        /// Lock:
        ///This operation reads the message from the queue and makes the
        ///message invisible to other receivers for a specific period called lockDuration (30 seconds in this case).
        ///While a message is locked, the receiver has exclusive access to that message.
        ///When the message lock expires, it automatically becomes visible to other receivers.
        ///
        ///
        /// Peek:
        ///This operation is used to read messages from the queueAfter a client
        ///consumes a message using the Peek operation, this service locks the message for 30 seconds
        ///and waits for the client to process it. This concept is represented by the HTTP 201 response
        ///containing a Location header with the URI that identifies the message and the lock token.
        ///If no message exists in the queue, then this operation responds with an HTTP 204 response.
        ///If the requests reaches rate limit, it returns a HTTP 429 response with the property Retry-After in the header.
        ///
        ///When a client tries to peek a message, the response contains a message with two identifiers that uniquely locate the message in the queue
        ///(the Location response header): message ID and lock token.
        ///Sample Location: `GET /messages/{MessageId}/{LockToken}`
        ///Note: You need to use another operation, that is Unlock, when you want to unlock the message.
        ///</summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='timeout'>
        /// Message timeout defines the timespan a server waits for a message to
        ///become available should there not be a message available for immediate
        ///delivery. The value format is in ISO 8601 and must not exceed 60 seconds.
        ///Valid range: 1-60 seconds.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> PeekLockByRequestAsync(this IMessage operations, int? timeout = 60, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The Location header carrying the message ID and lock token arrives in the response
            // headers, not the body. This overload discards them, so a caller wanting to delete or
            // unlock the message afterwards needs the WithHttpMessages method.
            using (var _result = await operations.PeekLockByRequestWithHttpMessagesAsync(timeout, null, cancellationToken).ConfigureAwait(false))
            {
                // A 204 reply for an empty queue yields no message body here. Callers should
                // expect an empty or null result rather than an error.
                return _result.Body;
            }
        }

        /// <summary>
        /// This endpoint allows you to Delete and decrement the delivery count by 1 TORMETRO Connect Service Bus message.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='messageId'>
        /// Message id for the message to be unlocked
        /// </param>
        /// <param name='lockToken'>
        /// Lock token for the message to be unlocked
        /// </param>
        public static object DeleteByRequest(this IMessage operations, string messageId, string lockToken)
        {
            // The message ID and lock token must come from an earlier peek-lock Location header.
            // The lock lasts 30 seconds, so a delete issued after it expires targets a lock the
            // service no longer holds.
            return operations.DeleteByRequestAsync(messageId, lockToken).GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint allows you to Delete and decrement the delivery count by 1 TORMETRO Connect Service Bus message.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='messageId'>
        /// Message id for the message to be unlocked
        /// </param>
        /// <param name='lockToken'>
        /// Lock token for the message to be unlocked
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> DeleteByRequestAsync(this IMessage operations, string messageId, string lockToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null custom headers are passed, and the token is forwarded unchanged, so cancelling
            // aborts the HTTP call itself.
            using (var _result = await operations.DeleteByRequestWithHttpMessagesAsync(messageId, lockToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// This endpoint allows you to decrement delivery count and make available that message for another service to be consumed by increment
        /// delivery by 1 on TORMETRO Connect Service Bus.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='messageId'>
        /// Message id for the message to be unlocked
        /// </param>
        /// <param name='lockToken'>
        /// Lock token for the message to be unlocked
        /// </param>
        public static object UnlockByRequest(this IMessage operations, string messageId, string lockToken)
        {
            // Unlocking makes the message visible to other receivers again before the 30 second
            // lock would lapse on its own. The same ID and lock token pair as for delete is
            // required.
            return operations.UnlockByRequestAsync(messageId, lockToken).GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint allows you to decrement delivery count and make available that message for another service to be consumed by increment
        /// delivery by 1 on TORMETRO Connect Service Bus.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='messageId'>
        /// Message id for the message to be unlocked
        /// </param>
        /// <param name='lockToken'>
        /// Lock token for the message to be unlocked
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> UnlockByRequestAsync(this IMessage operations, string messageId, string lockToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The response is disposed once the body is taken, so header details such as
            // Retry-After on a 429 are not available through this method.
            using (var _result = await operations.UnlockByRequestWithHttpMessagesAsync(messageId, lockToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
