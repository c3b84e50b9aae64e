using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a picture link; both the link and its MIME type must be non-blank.
    /// </summary>
    internal static class PictureLinkTypeValidator
    {
        public static void Validate(PictureLinkType pictureLink)
        {
            ApiModelValidator.NotNull(pictureLink);

            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => pictureLink.PictureLink,
                () => pictureLink.MimeType);
        }
    }
}
