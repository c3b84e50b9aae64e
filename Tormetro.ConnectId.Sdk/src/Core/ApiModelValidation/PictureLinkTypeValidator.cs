/*
 * Checks a picture link: both PictureLink and MimeType must be non-blank strings.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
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
