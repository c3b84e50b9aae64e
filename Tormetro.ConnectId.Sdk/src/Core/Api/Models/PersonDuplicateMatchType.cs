using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonDuplicateMatchType
  {
    /// <summary>
    /// Initializes a new instance of the PersonDuplicateMatchType class.
    /// </summary>
    public PersonDuplicateMatchType() { }

    /// <summary>
    /// Initializes a new instance of the PersonDuplicateMatchType class.
    /// </summary>
    /// <param name="queriedHash">Hash code for the name applied in the request</param>
    /// <param name="queriedDateOfBirth">Person's birthday sent in the request</param>
    /// <param name="matchedHash">Hash code of the matched name</param>
    /// <param name="matchedDateOfBirth">Matched Person's birthday</param>
    public PersonDuplicateMatchType(string queriedHash, string queriedDateOfBirth, string matchedHash, string matchedDateOfBirth)
    {
      // All four values are strings, including both dates of birth, so they are passed through as
      // text and no date parsing or culture applies.
      QueriedHash = queriedHash;
      QueriedDateOfBirth = queriedDateOfBirth;
      MatchedHash = matchedHash;
      // ToString joins the values as "hash / date" pairs. A null value shows as an empty gap and
      // does not throw.
      MatchedDateOfBirth = matchedDateOfBirth;
    }

    /// <summary>
    /// Gets or sets hash code for the name applied in the request
    /// </summary>
    [JsonProperty(PropertyName = "queriedHash")]
    public string QueriedHash { get; set; }

    /// <summary>
    /// Gets or sets person's birthday sent in the request
    /// </summary>
    [JsonProperty(PropertyName = "queriedDateOfBirth")]
    public string QueriedDateOfBirth { get; set; }

    /// <summary>
    /// Gets or sets hash code of the matched name
    /// </summary>
    [JsonProperty(PropertyName = "matchedHash")]
    public string MatchedHash { get; set; }

    /// <summary>
    /// Gets or sets matched Person's birthday
    /// </summary>
    [JsonProperty(PropertyName = "matchedDateOfBirth")]
    public string MatchedDateOfBirth { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// String description for debug
    /// </summary>
    override public string ToString() => $"Queried: {QueriedHash} / {QueriedDateOfBirth}. Matched: {MatchedHash} / {MatchedDateOfBirth}";
  }
}
