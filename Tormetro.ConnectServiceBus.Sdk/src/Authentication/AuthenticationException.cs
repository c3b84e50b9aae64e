using System;
using System.Runtime.Serialization;

namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    /// <summary>
    /// Raised when the sign-in service refuses the client id, tenant or secret.
    /// </summary>
    [Serializable]
    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
