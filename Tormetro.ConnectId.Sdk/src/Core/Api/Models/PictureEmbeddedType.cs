using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PictureEmbeddedType
  {
    /// <summary>
    /// Initializes a new instance of the PictureEmbeddedType class.
    /// </summary>
    public PictureEmbeddedType() { }

    /// <summary>
    /// Initializes a new instance of the PictureEmbeddedType class.
    /// </summary>
    /// <param name="contentType">Content type</param>
    /// <param name="value">The base64 encoded value</param>
    public PictureEmbeddedType(string contentType, byte[] value)
    {
      // Value holds raw bytes, and Newtonsoft.Json writes a byte[] as a base64 string.
      ContentType = contentType;
      Value = value;
    }

    /// <summary>
    /// Gets or sets content type
    /// </summary>
    [JsonProperty(PropertyName = "contentType")]
    public string ContentType { get; set; }

    /// <summary>
    /// Gets or sets the base64 encoded value
    /// </summary>
    [JsonProperty(PropertyName = "value")]
    public byte[] Value { get; set; }

    // For debugging
    override public string ToString()
    {
      // A byte[] formats as its type name, "System.Byte[]", so the picture content itself never
      // appears in this text.
      return string.Format("Embeded: {0}, {1}", ContentType, Value);
    }

  }
}
