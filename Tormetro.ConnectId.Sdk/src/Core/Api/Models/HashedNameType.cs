using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class HashedNameType
  {
    /// <summary>
    /// Initializes a new instance of the HashedNameType class.
    /// </summary>
    public HashedNameType() { }

    /// <summary>
    /// Initializes a new instance of the HashedNameType class.
    /// </summary>
    /// <param name="type">The kind of hash</param>
    /// <param name="hash">The hash value</param>
    /// <param name="proximityScore">proximity score between 0 and 1.0
    /// (exact match)</param>
    public HashedNameType(string type, string hash, double proximityScore)
    {
      Type = type;
      Hash = hash;
      ProximityScore = proximityScore;
    }

    /// <summary>
    /// Gets or sets the kind of hash
    /// </summary>
    [JsonProperty(PropertyName = "type")]
    public string Type { get; set; }

    /// <summary>
    /// Gets or sets the hash value
    /// </summary>
    [JsonProperty(PropertyName = "hash")]
    public string Hash { get; set; }

    /// <summary>
    /// Gets or sets proximity score between 0 and 1.0 (exact match)
    /// </summary>
    [JsonProperty(PropertyName = "proximityScore")]
    public double ProximityScore { get; set; }

    override public string ToString()
    {
      return $"{Type}: {Hash} ({ProximityScore})";
    }
  }
}
