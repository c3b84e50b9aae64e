using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class SupportedDisciplineType
  {
    /// <summary>
    /// Initializes a new instance of the SupportedDisciplineType class.
    /// </summary>
    public SupportedDisciplineType() { }

    /// <summary>
    /// Initializes a new instance of the SupportedDisciplineType class.
    /// </summary>
    /// <param name="discipline">Discipline code: F - Football, V -
    /// Volleyball, B - Beach, BS - Basketball, etc.</param>
    /// <param name="gender">Gender code: M - Male, F - Female, U - Undefined</param>
    public SupportedDisciplineType(string discipline = default(string), string gender = default(string))
    {
      // Both codes are optional free strings and are not validated.
      Discipline = discipline;
      Gender = gender;
    }

    /// <summary>
    /// Gets or sets discipline code: F - Football, V - Volleyball, B - Beach,
    /// BS - Basketball, etc.
    /// </summary>
    [JsonProperty(PropertyName = "discipline")]
    public string Discipline { get; set; }

    /// <summary>
    /// Gets or sets gender code: M - Male, F - Female, U - Undefined
    /// </summary>
    [JsonProperty(PropertyName = "gender")]
    public string Gender { get; set; }

    /// <summary>
    /// To string formatter
    /// </summary>
    override public string ToString()
    {
      // Null codes concatenate as empty text.
      return "Discipline: " + Discipline + ", Gender: " + Gender;
    }
  }
}
