/*
 * Signals that a queue has no public certificate available. It derives from DataNotFoundException,
 * so a catch for that type also catches this one.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    [Serializable]
    public class PublicCertificateNotFoundException : DataNotFoundException
    {
        public PublicCertificateNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        public PublicCertificateNotFoundException(string message, IHttpOperationResponse httpOperationResponse = null) : base(message, httpOperationResponse)
        {
        }

        /// <summary>
        /// This serialization constructor, together with the Serializable attribute, lets the
        /// exception be deserialized.
        /// </summary>
        protected PublicCertificateNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
