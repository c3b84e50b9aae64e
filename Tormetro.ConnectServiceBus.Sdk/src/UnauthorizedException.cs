/*
 * Adds no state or behaviour of its own: each constructor hands its arguments straight to
 * TormetroConnectServiceBusException, and the protected one is the form serialization uses to
 * rebuild the exception.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when the service refuses the caller (status 401).
    /// </summary>
    [Serializable]
    public class UnauthorizedException : TormetroConnectServiceBusException
    {
        public UnauthorizedException(string message, Exception inner) : base(message, inner)
        {
        }

        public UnauthorizedException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        protected UnauthorizedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
