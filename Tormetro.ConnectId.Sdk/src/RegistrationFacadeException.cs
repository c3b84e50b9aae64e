using System;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Raised when a received message could not be handled.
    /// </summary>
    public class RegistrationFacadeException : Exception
    {
        public RegistrationFacadeException(string message) : base(message)
        {
        }

        public RegistrationFacadeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
