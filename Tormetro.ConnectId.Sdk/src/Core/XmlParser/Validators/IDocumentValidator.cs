namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Validators
{
    /// <summary>
    /// Provides an action for value validation.
    /// </summary>
    public interface IDocumentValidator
    {
        /// <summary>
        /// Validates the specified file content.
        /// </summary>
        /// <param name="content">The file content.</param>
        ValidationResult Validate(byte[] content);
    }
}
