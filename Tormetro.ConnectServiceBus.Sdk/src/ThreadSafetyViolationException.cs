using System;
using System.Runtime.Serialization;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// The exception that is thrown when object which is not thread-safe was accessed from multiple threads simultaneously.
    /// </summary>
    [Serializable]
    public class ThreadSafetyViolationException : InvalidOperationException
    {
        /// <summary>
        /// Parameterless form supplies a fixed message so callers can throw it without describing
        /// the violation.
        /// </summary>
        public ThreadSafetyViolationException() : base("Object which is not thread-safe was accessed from multiple threads simulatanously.")
        {
        }

        public ThreadSafetyViolationException(string message) : base(message)
        {
        }

        public ThreadSafetyViolationException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor needed for the [Serializable] contract, so the exception can
        /// cross serialization boundaries.
        /// </summary>
        protected ThreadSafetyViolationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
