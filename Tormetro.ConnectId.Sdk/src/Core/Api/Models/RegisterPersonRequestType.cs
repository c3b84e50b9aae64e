using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class RegisterPersonRequestType
  {
    /// <summary>
    /// Initializes a new instance of the RegisterPersonRequestType class.
    /// </summary>
    public RegisterPersonRequestType() { }

    /// <summary>
    /// Initializes a new instance of the RegisterPersonRequestType class.
    /// </summary>
    /// <param name="nameHashes">Base64 encoded hashed set of encodings for all
    /// name variants. Each hash has (at least):
    /// one casted to uppercase, one casted to lower case, one with original
    /// case.
    /// May have more variants depending on the name script language (russian,
    /// greek, etc), for example: upper-case with accents, lower-case without
    /// accents, with a permutation between first name and last name, etc.</param>
    /// <param name="localId">Id issued by the requester system in the CH-MA
    /// context, may be used to filter and avoid creating the same person
    /// multiple times.
    /// </param>
    public RegisterPersonRequestType(System.Collections.Generic.IList<HashedNameType> nameHashes,
                                     PersonType person,
                                     string localId = default(string))
    {
      // The list is stored as given and is not copied.
      NameHashes = nameHashes;
      // Person is not checked, even though ToString depends on it.
      this.Person = person;
      LocalId = localId;
    }

    /// <summary>
    /// Gets or sets base64 encoded hashed set of encodings for all name
    /// variants. Each hash has (at least):
    /// one casted to uppercase, one casted to lower case, one with original
    /// case.
    /// May have more variants depending on the name script language (russian,
    /// greek, etc), for example: upper-case with accents, lower-case without
    /// accents, with a permutation between first name and last name, etc.
    /// </summary>
    [JsonProperty(PropertyName = "nameHashes")]
    public IList<HashedNameType> NameHashes { get; set; }

    /// <summary>
    /// Gets or sets the The person definition
    /// </summary>
    [JsonProperty(PropertyName = "person")]
    public PersonType Person { get; set; }

    /// <summary>
    /// Gets or sets id issued by the requester system in the CH-MA context, may
    /// be used to filter and avoid creating the same person multiple times.
    /// </summary>
    [JsonProperty(PropertyName = "localId")]
    public string LocalId { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    override public string ToString()
    {
      // If Person is null this throws NullReferenceException, because only NameHashes is guarded
      // with ?. An empty or null hash list prints as an empty value.
      return $"One of the hashes: {NameHashes?.FirstOrDefault()}, date of birth: {Person.DateOfBirth}";
    }
  }
}
