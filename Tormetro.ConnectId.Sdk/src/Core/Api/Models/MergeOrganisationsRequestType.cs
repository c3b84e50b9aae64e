using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class MergeOrganisationsRequestType
  {
    /// <summary>
    /// Initializes a new instance of the MergeOrganisationsRequestType
    /// class.
    /// </summary>
    public MergeOrganisationsRequestType() { }

    /// <summary>
    /// Initializes a new instance of the MergeOrganisationsRequestType
    /// class.
    /// </summary>
    /// <param name="secondaryOrganisationTORMETROId">The organisation TORMETRO ID of
    /// the profile to be merged into the primary one.</param>
    /// <param name="primaryOrganisationTORMETROId">The organisation TORMETRO ID of
    /// the profile that remains after the merge.</param>
    public MergeOrganisationsRequestType(string secondaryOrganisationTORMETROId, string primaryOrganisationTORMETROId)
    {
      SecondaryOrganisationTORMETROId = secondaryOrganisationTORMETROId;
      PrimaryOrganisationTORMETROId = primaryOrganisationTORMETROId;
    }

    /// <summary>
    /// Gets or sets the organisation TORMETRO ID of the secondary profile, which
    /// answers with a redirect to the primary one after the merge
    /// </summary>
    [JsonProperty(PropertyName = "secondaryOrganisationTORMETROId")]
    public string SecondaryOrganisationTORMETROId { get; set; }

    /// <summary>
    /// Gets or sets the organisation TORMETRO ID of the primary profile
    /// </summary>
    [JsonProperty(PropertyName = "primaryOrganisationTORMETROId")]
    public string PrimaryOrganisationTORMETROId { get; set; }

    public override string ToString() => $"PrimaryOrganisationTORMETROId: {PrimaryOrganisationTORMETROId}, SecondaryOrganisationTORMETROId: {SecondaryOrganisationTORMETROId}";
  }
}
