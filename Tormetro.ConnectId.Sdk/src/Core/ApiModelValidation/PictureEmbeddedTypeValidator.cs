/*
 * Checks an embedded picture: ContentType must not be blank, Value must be present, and its bytes
 * must pass the picture document check.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Validators;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PictureEmbeddedTypeValidator
    {
        public static void Validate(PictureEmbeddedType pictureEmbedded)
        {
            ApiModelValidator.NotNull(pictureEmbedded);

            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => pictureEmbedded.ContentType);
            // The null check on Value comes before ValidateImage, so the byte array reaches the
            // image check only after PropertyNotNull.
            ApiModelValidator.PropertyNotNull(() => pictureEmbedded.Value);
            ValidateImage(pictureEmbedded.Value);
        }

        private static void ValidateImage(byte[] content)
        {
            // A new DocumentValidator wrapping a PictureValidator is built on each call, and
            // nothing is shared between calls.
            var validator = new DocumentValidator(new PictureValidator());
            var validationResult = validator.Validate(content);
            
            if (!validationResult.IsValid)
            {
                // The message names the type and its Value property, and it is the only result of
                // a failed image check.
                throw new ValidationException($"[{nameof(PictureEmbeddedType)}] Property {nameof(PictureEmbeddedType.Value)} must be a valid image.");
            }
        }
    }
}
