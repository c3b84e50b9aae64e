using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class MatchOfficialRegistrationType
  {
    /// <summary>
    /// Initializes a new instance of the MatchOfficialRegistrationType class.
    /// </summary>
    public MatchOfficialRegistrationType() { }

    /// <summary>
    /// Initializes a new instance of the MatchOfficialRegistrationType class.
    /// </summary>
    /// <param name="matchOfficialRole">The official role at the specific
    /// organisation</param>
    /// <param name="discipline">The specific discipline</param>
    /// <param name="organisationTORMETROId">The id of the organisation</param>
    /// <param name="status">The status of the registration</param>
    /// <param name="systemId">The not fixed data displayed in SS instance,
    /// depending on each SS instance</param>
    public MatchOfficialRegistrationType(string matchOfficialRole, string discipline, string organisationTORMETROId, string status, string systemId = default(string))
    {
      MatchOfficialRole = matchOfficialRole;
      Discipline = discipline;
      OrganisationTORMETROId = organisationTORMETROId;
      Status = status;
      SystemId = systemId;
    }

    /// <summary>
    /// Gets or sets the official role at the specific organisation
    /// </summary>
    [JsonProperty(PropertyName = "matchOfficialRole")]
    public string MatchOfficialRole { get; set; }

    /// <summary>
    /// Gets or sets the specific discipline
    /// </summary>
    [JsonProperty(PropertyName = "discipline")]
    public string Discipline { get; set; }

    /// <summary>
    /// Gets or sets the id of the organisation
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

    override public string ToString()
    {
      return $"'{Status}' registration for '{OrganisationTORMETROId}' organisation in '{Discipline}' discipline as '{MatchOfficialRole}' role.";
    }
  }
}
