/*
 * Exception thrown by PublicCertificateValidator, with the usual constructor set, including the
 * serialization constructor that goes with [Serializable].
 */
using System;
using System.Runtime.Serialization;

namespace Tormetro.ConnectServiceBus.Sdk.Console.Validation
{
    [Serializable]
    public class CertificateValidationException : Exception
    {

        public CertificateValidationException()
        {
        }


        public CertificateValidationException(string message) : base(message)
        {
        }


        public CertificateValidationException(string message, Exception inner) : base(message, inner)
        {
        }


        /// <summary>
        /// Rebuilds the exception from SerializationInfo when it is deserialized.
        /// </summary>
        protected CertificateValidationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}
