using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when the service reports a conflict with data it already holds (status 409).
    /// </summary>
    [Serializable]
    public class DataConflictException : TormetroConnectServiceBusException
    {
        public DataConflictException(string message, Exception inner) : base(message, inner)
        {
        }

        public DataConflictException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        protected DataConflictException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
