/*
 * Exception for data that fails validation; it carries a message and, optionally, an inner
 * exception.
 */
namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    using System;

    public class ValidationException : TormetroConnectIdBaseException
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        public ValidationException(string message, Exception inner) : base(message, inner) { }
    }
}
