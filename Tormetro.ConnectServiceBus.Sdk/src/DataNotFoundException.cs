/*
 * Represents a 404 from the service and can pass the failed IHttpOperationResponse to the base
 * class. That response is optional and defaults to null.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when the service has nothing under the requested identifier (status 404).
    /// </summary>
    [Serializable]
    public class DataNotFoundException : TormetroConnectServiceBusException
    {
        public DataNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        public DataNotFoundException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        protected DataNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
