/*
 * Raised when no response arrives in time; CorrelationId lets callers match it to the logged
 * request.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class ResponseNotReceivedException : Exception
    {
        public string CorrelationId { get; private set; }

        public ResponseNotReceivedException(string message, string correlationId) : base(message)
        {
            CorrelationId = correlationId;
        }
    }
}
