using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class UnmergeOrganisationsRequestType
  {
    /// <summary>
    /// Initializes a new instance of the UnmergeOrganisationsRequestType
    /// class.
    /// </summary>
    public UnmergeOrganisationsRequestType() { }

    /// <summary>
    /// Initializes a new instance of the UnmergeOrganisationsRequestType
    /// class.
    /// </summary>
    /// <param name="secondaryOrganisationTORMETROId">The organisation TORMETRO ID, in
    /// context of the secondary profile provided originally (before the merge).
    /// This profile must be already registered in the Official Registrations
    /// system.</param>
    /// <param name="primaryOrganisationTORMETROId">The organisation TORMETRO ID, in
    /// context of the primary profile provided in the original
    /// registration.</param>
    public UnmergeOrganisationsRequestType(string secondaryOrganisationTORMETROId, string primaryOrganisationTORMETROId)
    {
      // The constructor takes the secondary id first, but ToString prints the primary id first.
      // Check the order when matching this against log output.
      SecondaryOrganisationTORMETROId = secondaryOrganisationTORMETROId;
      PrimaryOrganisationTORMETROId = primaryOrganisationTORMETROId;
    }

    /// <summary>
    /// Gets or sets the organisation TORMETRO ID, in context of the secondary
    /// profile provided originally (before the merge)
    /// This profile must be already registered in the Official Registrations
    /// system.
    /// </summary>
    [JsonProperty(PropertyName = "secondaryOrganisationTORMETROId")]
    public string SecondaryOrganisationTORMETROId { get; set; }

    /// <summary>
    /// Gets or sets the organisation TORMETRO ID, in context of the primary
    /// profile provided in the original registration
    /// </summary>
    [JsonProperty(PropertyName = "primaryOrganisationTORMETROId")]
    public string PrimaryOrganisationTORMETROId { get; set; }

    /// <summary>
    /// This class has no ToJsonString, unlike most of the models here.
    /// </summary>
    public override string ToString() => $"PrimaryOrganisationTORMETROId: {PrimaryOrganisationTORMETROId}, SecondaryOrganisationTORMETROId: {SecondaryOrganisationTORMETROId}";
  }
}
