/*
 * Holds name hashes, a person and an optional local id, which Newtonsoft.Json maps to the JSON
 * keys nameHashes, person and localId.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetPersonMatchesRequestType
    {
        public GetPersonMatchesRequestType() {}

        /// <summary>
        /// References are stored as passed; localId stays null when omitted.
        /// </summary>
        public GetPersonMatchesRequestType(IList<HashedNameType> nameHashes, PersonType person, string localId = null)
        {
            NameHashes = nameHashes;
            Person = person;
            LocalId = localId;
        }

        [JsonProperty(PropertyName = "nameHashes")]
        public IList<HashedNameType> NameHashes { get; set; }

        [JsonProperty(PropertyName = "person")]
        public PersonType Person { get; set; }

        [JsonProperty(PropertyName = "localId")]
        public string LocalId { get; set; }
    }
}
