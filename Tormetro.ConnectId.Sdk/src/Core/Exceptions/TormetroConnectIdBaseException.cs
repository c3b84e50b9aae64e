namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    using System;

    /// <summary>
    /// Base of the SDK's own checks on data it is given, apart from server errors.
    /// </summary>
    public class TormetroConnectIdBaseException : Exception
    {
        public TormetroConnectIdBaseException(string message) : base(message)
        {
        }

        public TormetroConnectIdBaseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
