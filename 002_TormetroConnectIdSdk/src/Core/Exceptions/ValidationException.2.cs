namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    using System;

    /// <summary>
    /// Derives from Exception directly, not from TormetroConnectIdException, so catching that base
    /// type will not catch it.
    /// </summary>
    public class ValidationException : Exception
    {
	    public ValidationException(string message) : base(message)
	    {
		}

	    public ValidationException(string message, Exception inner) : base(message, inner) { }
	}
}
