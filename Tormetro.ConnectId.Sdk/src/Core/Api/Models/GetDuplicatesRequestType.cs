/*
 * Request body for persons/duplicates, carrying the hashed names and the person to compare, with
 * optional organisation ids and a local id. The parameterless constructor lets the deserializer
 * create an empty instance to fill. The other constructor leaves organisationsTORMETROIds and
 * localId null when they are omitted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetDuplicatesRequestType
    {
        public GetDuplicatesRequestType() {}

        /// <summary>
        /// The organisation ids narrow the search to persons registered with those organisations.
        /// </summary>
        public GetDuplicatesRequestType(IList<HashedNameType> nameHashes, PersonType person, IList<string> organisationsTORMETROIds = null, string localId = null)
        {
            NameHashes = nameHashes;
            Person = person;
            OrganisationsTORMETROIds = organisationsTORMETROIds;
            LocalId = localId;
        }

        [JsonProperty(PropertyName = "nameHashes")]
        public IList<HashedNameType> NameHashes { get; set; }

        [JsonProperty(PropertyName = "person")]
        public PersonType Person { get; set; }

        [JsonProperty(PropertyName = "organisationsTORMETROIds")]
        public IList<string> OrganisationsTORMETROIds { get; set; }

        [JsonProperty(PropertyName = "localId")]
        public string LocalId { get; set; }
    }
}
