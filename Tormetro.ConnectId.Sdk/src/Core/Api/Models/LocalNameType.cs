using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class LocalNameType
  {
    /// <summary>
    /// Initializes a new instance of the LocalNameType class.
    /// </summary>
    public LocalNameType() { }

    /// <summary>
    /// Initializes a new instance of the LocalNameType class.
    /// </summary>
    /// <param name="name">The name in the local language</param>
    /// <param name="language">ISO 639-2 code of the language</param>
    public LocalNameType(string name, string language)
    {
      Name = name;
      Language = language;
    }

    /// <summary>
    /// Gets or sets the name in the local language
    /// </summary>
    [JsonProperty(PropertyName = "name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the ISO 639-2 code of the language
    /// </summary>
    [JsonProperty(PropertyName = "language")]
    public string Language { get; set; }

    override public string ToString()
    {
      return "Name: " + Name + ", Language: " + Language;
    }
  }
}
