using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class RegistrationType
  {
    /// <summary>
    /// Initializes a new instance of the RegistrationType class.
    /// </summary>
    public RegistrationType() { }

    /// <summary>
    /// Initializes a new instance of the RegistrationType class.
    /// </summary>
    /// <param name="organisationTORMETROId">The id of the organisation</param>
    /// <param name="status">The status of the registration</param>
    /// <param name="systemId">The not fixed data displayed in SS instance,
    /// depending on each SS instance</param>
    public RegistrationType(string organisationTORMETROId, string status, string systemId = default(string))
    {
      // systemId is the only optional value. This is the common organisation, status and system
      // subset that the role-specific registration types also carry.
      OrganisationTORMETROId = organisationTORMETROId;
      Status = status;
      // The parameterless constructor leaves every field null.
      SystemId = systemId;
    }

    /// <summary>
    /// Gets or sets the id fo the organisation
    /// </summary>
    [JsonProperty(PropertyName = "organisationTORMETROId")]
    public string OrganisationTORMETROId { get; set; }

    /// <summary>
    /// Gets or sets the status of the registration
    /// </summary>
    [JsonProperty(PropertyName = "status")]
    public string Status { get; set; }

    /// <summary>
    /// Gets or sets the not fixed data displayed in SS instance, depending on
    /// each SS instance
    /// </summary>
    [JsonProperty(PropertyName = "systemId")]
    public string SystemId { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// For debug
    /// </summary>
    override public string ToString() => $"'{Status}' registration for '{OrganisationTORMETROId}' organisation";
  }
}
