using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Validators;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks an embedded picture; the content type must be non-blank and the bytes must form a
    /// valid image.
    /// </summary>
    internal static class PictureEmbeddedTypeValidator
    {
        public static void Validate(PictureEmbeddedType pictureEmbedded)
        {
            ApiModelValidator.NotNull(pictureEmbedded);

            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => pictureEmbedded.ContentType);

            // The value is checked for null before its bytes are inspected.
            ApiModelValidator.PropertyNotNull(() => pictureEmbedded.Value);
            ValidateImage(pictureEmbedded.Value);
        }

        private static void ValidateImage(byte[] content)
        {
            // The bytes are inspected as a document; a failed result becomes a validation
            // exception naming the Value property.
            var validationResult = new DocumentValidator(new PictureValidator()).Validate(content);

            if (! validationResult.IsValid)
            {
                throw new ValidationException($"[{nameof(PictureEmbeddedType)}] Property {"Value"} must be a valid image.");
            }
        }
    }
}
