using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  /// <summary>
  /// Request body for updating a person's name hashes, date of birth or gender; a property left
  /// null is not changed.
  /// </summary>
  public class UpdatePersonRequestType
  {
    /// <summary>
    /// Initializes a new instance of the UpdatePersonRequestType class.
    /// </summary>
    public UpdatePersonRequestType() { }

    /// <summary>
    /// Gets or sets the TORMETRO ID of the person to update
    /// </summary>
    [JsonProperty(PropertyName = "personId")]
    public string PersonId { get; set; }

    /// <summary>
    /// Gets or sets the hashes of all the person's names; they replace the stored ones
    /// </summary>
    [JsonProperty(PropertyName = "nameHashes")]
    public IList<HashedNameType> NameHashes { get; set; }

    /// <summary>
    /// Gets or sets the person birth date
    /// </summary>
    [JsonConverter(typeof(DateJsonConverter))]
    [JsonProperty(PropertyName = "dateOfBirth")]
    public System.DateTime? DateOfBirth { get; set; }

    /// <summary>
    /// Gets or sets gender code: M - Male, F - Female, U - Undefined
    /// </summary>
    [JsonProperty(PropertyName = "gender")]
    public string Gender { get; set; }

    public override string ToString() => $"PersonId: {PersonId}, DateOfBirth: {DateOfBirth}, Gender: {Gender}";
  }
}
