using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class NationalIdentifierType
  {
    /// <summary>
    /// Initializes a new instance of the NationalIdentifierType class.
    /// </summary>
    public NationalIdentifierType() { }

    /// <summary>
    /// Initializes a new instance of the NationalIdentifierType class.
    /// </summary>
    /// <param name="identifier">The identifier value</param>
    /// <param name="country">ISO 3166 code of the issuing country</param>
    /// <param name="nationalIdentifierNature">The kind of identifier, e.g.
    /// PassportNumber</param>
    public NationalIdentifierType(string identifier, string country, string nationalIdentifierNature)
    {
      Identifier = identifier;
      Country = country;
      NationalIdentifierNature = nationalIdentifierNature;
    }

    /// <summary>
    /// Gets or sets the identifier value
    /// </summary>
    [JsonProperty(PropertyName = "identifier")]
    public string Identifier { get; set; }

    /// <summary>
    /// Gets or sets the ISO 3166 code of the issuing country
    /// </summary>
    [JsonProperty(PropertyName = "country")]
    public string Country { get; set; }

    /// <summary>
    /// Gets or sets the kind of identifier
    /// </summary>
    [JsonProperty(PropertyName = "nationalIdentifierNature")]
    public string NationalIdentifierNature { get; set; }

    override public string ToString()
    {
      return NationalIdentifierNature + " " + Identifier + " (" + Country + ")";
    }
  }
}
