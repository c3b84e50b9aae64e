/*
 * Represents encryption and decryption failures. It derives from
 * TormetroConnectServiceBusException, so catching the base type also catches this one.
 */
using System;
using System.Runtime.Serialization;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when message content can't be encrypted or decrypted.
    /// </summary>
    [Serializable]
    public class CryptographyException : TormetroConnectServiceBusException
    {
        public CryptographyException(string message) : base(message)
        {
        }

        public CryptographyException(string message, Exception inner) : base(message, inner)
        {
        }

        protected CryptographyException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
