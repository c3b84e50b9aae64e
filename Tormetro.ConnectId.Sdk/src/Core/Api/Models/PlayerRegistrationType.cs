using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PlayerRegistrationType
  {
    /// <summary>
    /// Initializes a new instance of the PlayerRegistrationType class.
    /// </summary>
    public PlayerRegistrationType() { }

    /// <summary>
    /// Initializes a new instance of the PlayerRegistrationType class.
    /// </summary>
    /// <param name="level">The player level at the specific organisation
    /// (plater type), e.g.: PLY - player, ASS - assist referee, etc.</param>
    /// <param name="discipline">The specific discipline:, V - Volleyball, B -
    /// Beach, BS - Basketball, etc.</param>
    /// <param name="registrationNature">The The type of registration: FRNEW -
    /// new registration / first registration, FRICH - free registration due to
    /// ICH reasons, FRREL - free registration due to reclassification of
    /// national association, TXP - temporary authorisation, IP - individual
    /// permit</param>
    /// <param name="organisationTORMETROId">The id of the organisation</param>
    /// <param name="status">The status of the registration</param>
    /// <param name="systemId">The not fixed data displayed in SS instance,
    /// depending on each SS instance</param>
    public PlayerRegistrationType(string level, string discipline, string organisationTORMETROId, string status, string registrationNature = default(string), string systemId = default(string))
    {
      // Level, discipline, organisation and status are required. registrationNature and systemId
      // default to null.
      Level = level;
      Discipline = discipline;
      // RegistrationNature is a free string, and the codes listed in the documentation are not
      // checked here.
      RegistrationNature = registrationNature;
      OrganisationTORMETROId = organisationTORMETROId;
      Status = status;
      SystemId = systemId;
    }

    /// <summary>
    /// Gets or sets the player level at the specific organisation (plater
    /// type), e.g.: PLY - player, ASS - assist referee, etc.
    /// </summary>
    [JsonProperty(PropertyName = "level")]
    public string Level { get; set; }

    /// <summary>
    /// Gets or sets the specific discipline:, V - Volleyball, B - Beach, BS -
    /// Basketball, etc.
    /// </summary>
    [JsonProperty(PropertyName = "discipline")]
    public string Discipline { get; set; }

    /// <summary>
    /// Gets or sets the The type of registration: FRNEW - new registration /
    /// first registration, FRICH - free registration due to ICH reasons, FRREL
    /// - free registration due to reclassification of national association,
    /// TXP - temporary authorisation, IP - individual permit
    /// </summary>
    [JsonProperty(PropertyName = "registrationNature")]
    public string RegistrationNature { get; set; }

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
      // Example output: 'A' registration for 'X1' organisation in 'V' discipline at 'PLY' level.
      // RegistrationNature and SystemId are not included.
      return $"'{Status}' registration for '{OrganisationTORMETROId}' organisation in '{Discipline}' discipline at '{Level}' level.";
    }
  }
}
