using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PictureLinkType
  {
    /// <summary>
    /// Initializes a new instance of the PictureLinkType class.
    /// </summary>
    public PictureLinkType() { }

    /// <summary>
    /// Initializes a new instance of the PictureLinkType class.
    /// </summary>
    /// <param name="pictureLink">Link to picture</param>
    /// <param name="mimeType">Picture mime-type</param>
    public PictureLinkType(string pictureLink, string mimeType)
    {
      // Neither value is checked, so a null link or mime type is stored as given.
      PictureLink = pictureLink;
      MimeType = mimeType;
    }

    /// <summary>
    /// Gets or sets link to picture
    /// </summary>
    [JsonProperty(PropertyName = "pictureLink")]
    public string PictureLink { get; set; }

    /// <summary>
    /// Gets or sets picture mime-type
    /// </summary>
    [JsonProperty(PropertyName = "mimeType")]
    public string MimeType { get; set; }

    // For debugging
    override public string ToString()
    {
      // Null parts concatenate as empty text, so a picture with no link or mime type still
      // produces "Link: , ".
      return "Link: " + PictureLink + ", " + MimeType;
    }
  }
}
