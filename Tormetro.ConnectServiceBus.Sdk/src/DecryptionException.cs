using System;
using System.Runtime.Serialization;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Raised when a received message can't be decrypted; ServiceBusMessage is the message as it
    /// was received, so the caller can still read its id, lock token and properties.
    /// </summary>
    [Serializable]
    public class DecryptionException : CryptographyException
    {
        public DecryptionException(string message, Message serviceBusMessage) : base(message)
        {
            ServiceBusMessage = serviceBusMessage;
        }

        public DecryptionException(string message, Exception inner, Message serviceBusMessage) : base(message, inner)
        {
            ServiceBusMessage = serviceBusMessage;
        }

        protected DecryptionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Message ServiceBusMessage { get; }
    }
}
