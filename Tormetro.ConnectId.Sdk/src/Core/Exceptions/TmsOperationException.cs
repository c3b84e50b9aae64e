/*
 * Exception that wraps an inner exception under a message the caller supplies, passing both to the
 * base type.
 */
namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    using System;

    public class TmsOperationException : TormetroConnectIdException
    {
        public TmsOperationException(string message, Exception ex) : base(message, ex)
        {
        }
    }
}
