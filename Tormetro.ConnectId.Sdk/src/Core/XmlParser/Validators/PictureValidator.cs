/*
 * Checks whether a byte array starts with one of several fixed image signatures. The private enum
 * names both the detected format and the supported types listed in the failure message.
 */
using System;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Validators
{
    public class PictureValidator : IDocumentValidator
    {
        /// <summary>
        /// Enum.GetNames lists these in declaration order in the error text, so Tif and Tiff both
        /// appear.
        /// </summary>
        private enum ImageFormat
        {
            Bmp,
            Jpeg,
            Gif,
            Tif,
            Tiff,
            Png
        }

        /// <summary>
        /// Failed changes validationResult in place, so ignoring its return value is harmless: the
        /// same object is returned below.
        /// </summary>
        public ValidationResult Validate(byte[] content)
        {
            var validationResult = new ValidationResult();
            var imageFormat = GetImageFormat(content);
            if (imageFormat == null)
            {
                validationResult.Failed("Given content is not correct base64 encoded image. Supported types: " +
                                        string.Join(", ", Enum.GetNames(typeof(ImageFormat))));
            }

            return validationResult;
        }

        /// <summary>
        /// Each signature is compared with the same number of leading bytes of the input, in a
        /// fixed order, and the first match decides the format. Take returns fewer bytes when the
        /// input is shorter than a signature, so SequenceEqual is false. An empty array matches
        /// nothing and yields null.
        /// </summary>
        private static ImageFormat? GetImageFormat(byte[] bytes)
        {
            var bmp = new byte[] { 66, 77 };
            var gif = new byte[] { 71, 73, 70, 56 };
            var png = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 };
            var tif = new byte[] { 73, 73, 42, 0 };
            var tiff = new byte[] { 77, 77, 0, 42 };
            var jpeg = new byte[] { 255, 216, 255 };

            if (bmp.SequenceEqual(bytes.Take(bmp.Length)))
            {
                return ImageFormat.Bmp;
            }

            if (gif.SequenceEqual(bytes.Take(gif.Length)))
            {
                return ImageFormat.Gif;
            }

            if (png.SequenceEqual(bytes.Take(png.Length)))
            {
                return ImageFormat.Png;
            }

            if (tif.SequenceEqual(bytes.Take(tif.Length)))
            {
                return ImageFormat.Tif;
            }

            if (tiff.SequenceEqual(bytes.Take(tiff.Length)))
            {
                return ImageFormat.Tiff;
            }

            if (jpeg.SequenceEqual(bytes.Take(jpeg.Length)))
            {
                return ImageFormat.Jpeg;
            }

            // Null means no signature matched, and Validate turns that into a failed result.
            return null;
        }
    }
}
