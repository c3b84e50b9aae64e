using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Base type for every error the bus clients raise; it carries the server reply that caused it,
    /// when one is known.
    /// </summary>
    [Serializable]
    public class TormetroConnectServiceBusException : Exception
    {
        public TormetroConnectServiceBusException(string message, Exception inner) : base(message, inner)
        {
        }

        public TormetroConnectServiceBusException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message)
        {
            HttpOperationResponse = httpOperationResponse;
        }

        protected TormetroConnectServiceBusException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns HTTP response from server which caused exception
        /// </summary>
        public IHttpOperationResponse HttpOperationResponse { get; }
    }
}
