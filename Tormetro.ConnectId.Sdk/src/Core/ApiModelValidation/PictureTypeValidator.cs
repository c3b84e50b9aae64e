/*
 * Checks a picture through its optional embedded and linked forms. Each form is checked on its
 * own, and neither is compared with the other.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal class PictureTypeValidator
    {
        public static void Validate(PictureType picture)
        {
            ApiModelValidator.NotNull(picture);

            ApiModelValidator.IfNotNull(
                () => picture.PictureEmbedded,
                PictureEmbeddedTypeValidator.Validate);

            ApiModelValidator.IfNotNull(
                () => picture.PictureLink,
                PictureLinkTypeValidator.Validate);
        }
    }

}
