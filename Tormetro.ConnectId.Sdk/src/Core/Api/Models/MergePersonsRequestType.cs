using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class MergePersonsRequestType
  {
    /// <summary>
    /// Initializes a new instance of the MergePersonsRequestType class.
    /// </summary>
    public MergePersonsRequestType() { }

    /// <summary>
    /// Initializes a new instance of the MergePersonsRequestType class.
    /// </summary>
    /// <param name="secondaryPersonTORMETROId">The person TORMETRO ID of the profile
    /// to be merged into the primary one.</param>
    /// <param name="primaryPersonTORMETROId">The person TORMETRO ID of the profile
    /// that remains after the merge.</param>
    public MergePersonsRequestType(string secondaryPersonTORMETROId, string primaryPersonTORMETROId)
    {
      SecondaryPersonTORMETROId = secondaryPersonTORMETROId;
      PrimaryPersonTORMETROId = primaryPersonTORMETROId;
    }

    /// <summary>
    /// Gets or sets the person TORMETRO ID of the secondary profile, which answers
    /// with a redirect to the primary one after the merge
    /// </summary>
    [JsonProperty(PropertyName = "secondaryPersonTORMETROId")]
    public string SecondaryPersonTORMETROId { get; set; }

    /// <summary>
    /// Gets or sets the person TORMETRO ID of the primary profile
    /// </summary>
    [JsonProperty(PropertyName = "primaryPersonTORMETROId")]
    public string PrimaryPersonTORMETROId { get; set; }

    public override string ToString() => $"PrimaryPersonTORMETROId: {PrimaryPersonTORMETROId}, SecondaryPersonTORMETROId: {SecondaryPersonTORMETROId}";
  }
}
