using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  /// <summary>
  /// Register response type
  /// </summary>
  public class RegisterResponseType
  {
    /// <summary>
    /// Initializes a new instance of the RegisterResponseType class.
    /// </summary>
    public RegisterResponseType() { }

    /// <summary>
    /// Initializes a new instance of the RegisterResponseType class.
    /// </summary>
    /// <param name="uniqueTormetroId">Unique Tormetro ID</param>
    public RegisterResponseType(string uniqueTormetroId)
    {
      // The id is stored as given.
      UniqueTormetroId = uniqueTormetroId;
    }

    /// <summary>
    /// Gets or sets unique Tormetro ID
    /// </summary>
    [JsonProperty(PropertyName = "uniqueTormetroId")]
    public string UniqueTormetroId { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    override public string ToString()
    {
      // A null id prints "ID: " with nothing after it.
      return $"ID: {UniqueTormetroId}";
    }
  }
}
