using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class UnmergePersonsRequestType
  {
    /// <summary>
    /// Initializes a new instance of the UnmergePersonsRequestType class.
    /// </summary>
    public UnmergePersonsRequestType() { }

    /// <summary>
    /// Initializes a new instance of the UnmergePersonsRequestType class.
    /// </summary>
    /// <param name="secondaryPersonTORMETROId">The person TORMETRO ID of the profile
    /// that was merged into the primary one.</param>
    /// <param name="primaryPersonTORMETROId">The person TORMETRO ID of the profile it
    /// was merged into.</param>
    public UnmergePersonsRequestType(string secondaryPersonTORMETROId, string primaryPersonTORMETROId)
    {
      SecondaryPersonTORMETROId = secondaryPersonTORMETROId;
      PrimaryPersonTORMETROId = primaryPersonTORMETROId;
    }

    /// <summary>
    /// Gets or sets the person TORMETRO ID of the secondary profile, as it was
    /// before the merge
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
