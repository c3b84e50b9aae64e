/*
 * Result of a content check. It starts out valid. Failed marks it invalid, stores the message and
 * returns the same instance, so a call can build and return a failure in one expression.
 */
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Validators
{
    public class ValidationResult
    {
        public ValidationResult()
        {
            IsValid = true;
        }

        public bool IsValid { get; set; }
        public string Message { get; set; }

        public ValidationResult Failed(string errorMessage)
        {
            IsValid = false;
            Message = errorMessage;
            return this;
        }
    }
}
