/*
 * Throttling error; RetryAfter holds whatever integer the caller supplies, and the optional HTTP
 * response goes to the base exception.
 */
using System;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    [Serializable]
    public class TooManyRequestsException : TormetroConnectServiceBusException
    {
        public int RetryAfter { get; }

        public TooManyRequestsException(string message, int retryAfter, IHttpOperationResponse<object> httpOperationResponse = null)
            : base(message, httpOperationResponse)
        {
            RetryAfter = retryAfter;
        }
    }
}
