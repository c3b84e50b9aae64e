using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class TeamOfficialRegistrationType
  {
    /// <summary>
    /// Initializes a new instance of the TeamOfficialRegistrationType class.
    /// </summary>
    public TeamOfficialRegistrationType() { }

    /// <summary>
    /// Initializes a new instance of the TeamOfficialRegistrationType class.
    /// </summary>
    /// <param name="teamOfficialRole">The official role at the specific
    /// organisation</param>
    /// <param name="discipline">The specific discipline:, V - Volleyball, B -
    /// Beach, BS - Basketball, etc.</param>
    /// <param name="organisationTORMETROId">The id of the organisation</param>
    /// <param name="status">The status of the registration</param>
    /// <param name="systemId">The not fixed data displayed in SS instance,
    /// depending on each SS instance</param>
    public TeamOfficialRegistrationType(string teamOfficialRole, string discipline, string organisationTORMETROId, string status, string systemId = default(string))
    {
      // systemId is the only optional value. The other four are required by the signature but not
      // checked.
      TeamOfficialRole = teamOfficialRole;
      Discipline = discipline;
      OrganisationTORMETROId = organisationTORMETROId;
      Status = status;
      SystemId = systemId;
    }

    /// <summary>
    /// Gets or sets the official role at the specific organisation
    /// </summary>
    [JsonProperty(PropertyName = "teamOfficialRole")]
    public string TeamOfficialRole { get; set; }

    /// <summary>
    /// Gets or sets the specific discipline:, V - Volleyball, B - Beach, BS -
    /// Basketball, etc.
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
      // Example output: 'A' registration for 'X1' organisation in 'V' discipline as 'COACH' role.
      // SystemId is left out.
      return $"'{Status}' registration for '{OrganisationTORMETROId}' organisation in '{Discipline}' discipline as '{TeamOfficialRole}' role.";
    }
  }
}
