/*
 * Conflict error for a queue that already exists; all three constructors pass straight to
 * DataConflictException, and the protected one supports deserialization of this [Serializable]
 * type.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    [Serializable]
    public class QueueExistsException : DataConflictException
    {
        public QueueExistsException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// The HTTP response is optional and defaults to null when the caller has none.
        /// </summary>
        public QueueExistsException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        protected QueueExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
