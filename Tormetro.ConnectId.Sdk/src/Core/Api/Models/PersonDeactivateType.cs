using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonDeactivateType
  {
    /// <summary>
    /// Initializes a new instance of the PersonDeactivateType class.
    /// </summary>
    public PersonDeactivateType() { }

    /// <summary>
    /// Initializes a new instance of the PersonDeactivateType class.
    /// </summary>
    /// <param name="personId">Unique Tormetro ID</param>
    /// <param name="registrations">Registration details for the match official, team official, player and organisation official</param>
    public PersonDeactivateType(string personId, PersonRegistrationsType registrations)
    {
      // Both values are stored as given. The parameterless constructor leaves Registrations null.
      PersonId = personId;
      Registrations = registrations;
    }

    /// <summary>
    /// Gets or sets unique Tormetro ID
    /// </summary>
    [JsonProperty(PropertyName = "personId")]
    public string PersonId { get; set; }

    /// <summary>
    /// Gets or sets registration details for the match official, team official, player and organisation official
    /// </summary>
    [JsonProperty(PropertyName = "registrations")]
    public PersonRegistrationsType Registrations { get; set; }

    /// <summary>
    /// To string formatter
    /// </summary>
    override public string ToString()
    {
      // ToString returns the full JSON, so a log line carries every registration list.
      return Serializer.ToJson(this);
    }

  }
}
