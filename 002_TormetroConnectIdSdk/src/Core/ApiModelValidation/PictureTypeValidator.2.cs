using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a picture; the embedded and linked forms are each optional and validated only when
    /// present.
    /// </summary>
    internal class PictureTypeValidator
    {
        public static void Validate(PictureType picture)
        {
            ApiModelValidator.NotNull(picture);

            ApiModelValidator.IfNotNull(() => picture.PictureEmbedded, PictureEmbeddedTypeValidator.Validate);
            ApiModelValidator.IfNotNull(() => picture.PictureLink, PictureLinkTypeValidator.Validate);
        }
    }
}
