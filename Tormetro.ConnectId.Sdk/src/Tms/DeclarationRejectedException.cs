using System;

namespace Tormetro.ConnectId.Sdk.Tms
{
    /// <summary>
    /// Thrown when the confirmation carries an error instead of an id; the message names the
    /// declaration and gives the error.
    /// </summary>
    public class DeclarationRejectedException : Exception
    {
        public DeclarationRejectedException(string declarationName, string errorMessage)
            : base($"{declarationName} was rejected: {errorMessage}")
        {
        }
    }
}
