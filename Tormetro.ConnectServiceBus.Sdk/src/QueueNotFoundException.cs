/*
 * Signals that a request named a queue that does not exist, as a kind of DataNotFoundException;
 * each constructor passes its arguments unchanged to the base type.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when the queue named in a request does not exist.
    /// </summary>
    [Serializable]
    public class QueueNotFoundException : DataNotFoundException
    {
        public QueueNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// The response defaults to null, so this can be raised without a server reply.
        /// </summary>
        public QueueNotFoundException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        protected QueueNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
