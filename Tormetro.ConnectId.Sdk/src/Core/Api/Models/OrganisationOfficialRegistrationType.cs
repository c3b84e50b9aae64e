using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class OrganisationOfficialRegistrationType
  {
    /// <summary>
    /// Initializes a new instance of the OrganisationOfficialRegistrationType class.
    /// </summary>
    public OrganisationOfficialRegistrationType() { }

    /// <summary>
    /// Initializes a new instance of the OrganisationOfficialRegistrationType class.
    /// </summary>
    /// <param name="organisationOfficialRole">The organisationOfficialRole</param>
    /// <param name="organisationTORMETROId">The organisationTORMETROId</param>
    /// <param name="status">The status</param>
    /// <param name="systemId">The systemId</param>
    public OrganisationOfficialRegistrationType(string organisationOfficialRole, string organisationTORMETROId, string status, string systemId = default(string))
    {
      // The three required values come first and systemId defaults to null. Nothing is validated.
      OrganisationOfficialRole = organisationOfficialRole;
      OrganisationTORMETROId = organisationTORMETROId;
      Status = status;
      // ToString quotes each value in single quotes, so a null shows as ''. For example, status
      // "A", organisation "X1" and role "PRES" give 'A' registration for 'X1' organisation as
      // 'PRES' role.
      SystemId = systemId;
    }

    /// <summary>
    /// Gets or sets the organisation official role
    /// </summary>
    [JsonProperty(PropertyName = "organisationOfficialRole")]
    public string OrganisationOfficialRole { get; set; }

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
    /// Gets or sets the not fixed data displayed in SS instance,
    /// depending on each SS instance
    /// </summary>
    [JsonProperty(PropertyName = "systemId")]
    public string SystemId { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// Getter for debugging
    /// </summary>
    /// <returns>String with description of the object</returns>
    public override string ToString() => $"'{Status}' registration for '{OrganisationTORMETROId}' organisation as '{OrganisationOfficialRole}' role.";
  }
}
