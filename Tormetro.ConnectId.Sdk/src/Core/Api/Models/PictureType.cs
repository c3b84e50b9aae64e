using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PictureType
  {
    /// <summary>
    /// Initializes a new instance of the PictureType class.
    /// </summary>
    public PictureType() { }

    /// <summary>
    /// Initializes a new instance of the PictureType class.
    /// </summary>
    /// <param name="pictureLink">Link to picture</param>
    /// <param name="pictureEmbedded">Picture in base64-encoded format
    /// (following RFC2616 - https://tools.ietf.org/html/rfc2616#page-25) </param>
    public PictureType(PictureLinkType pictureLink = default(PictureLinkType), PictureEmbeddedType pictureEmbedded = default(PictureEmbeddedType))
    {
      // Either form may be set, or both, or neither. Nothing enforces that exactly one is present.
      PictureLink = pictureLink;
      PictureEmbedded = pictureEmbedded;
    }

    /// <summary>
    /// Gets or sets link to picture
    /// </summary>
    [JsonProperty(PropertyName = "pictureLink")]
    public PictureLinkType PictureLink { get; set; }

    /// <summary>
    /// Gets or sets picture in base64-encoded format (following RFC2616 -
    /// https://tools.ietf.org/html/rfc2616#page-25)
    /// </summary>
    [JsonProperty(PropertyName = "pictureEmbedded")]
    public PictureEmbeddedType PictureEmbedded { get; set; }

    /// <summary>
    /// For debugging
    /// </summary>
    override public string ToString()
    {
      var parts = new List<string>();

      // The embedded part is listed before the link. Its Value again formats as the array type
      // name.
      if (PictureEmbedded != null)
      {
        parts.Add($"Embedbed: {PictureEmbedded.ContentType}, {PictureEmbedded.Value}");
      }

      if (PictureLink != null)
      {
        parts.Add("PictureLink: " + PictureLink.PictureLink + ", " + PictureLink.MimeType);
      }

      // If both parts are null the list is empty and the text is empty. The whitespace filter
      // never removes anything, because each entry always has a prefix.
      return string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
    }
  }
}
