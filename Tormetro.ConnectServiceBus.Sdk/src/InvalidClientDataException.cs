using System;
using System.Runtime.Serialization;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when the service rejects a request as bad data; BadRequestResponse holds the
    /// service's account of what was wrong.
    /// </summary>
    [Serializable]
    public class InvalidClientDataException : TormetroConnectServiceBusException
    {
        public InvalidClientDataException(string message, BadRequestResponseType badRequestResponse, IHttpOperationResponse httpOperationResponse = null)
            : base(message, httpOperationResponse)
        {
            BadRequestResponse = badRequestResponse;
        }

        protected InvalidClientDataException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BadRequestResponseType BadRequestResponse { get; }
    }
}
