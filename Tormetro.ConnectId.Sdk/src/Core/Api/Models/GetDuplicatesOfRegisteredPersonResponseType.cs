/*
 * Duplicates list read on 200 of persons/duplicatesByTormetroId and on 409 of the person update.
 * It is written under the key "duplicates", and ToString renders it as JSON through Serializer.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetDuplicatesOfRegisteredPersonResponseType
    {
        public GetDuplicatesOfRegisteredPersonResponseType() {}

        public GetDuplicatesOfRegisteredPersonResponseType(IList<PersonDuplicateType> duplicates)
        {
            Duplicates = duplicates;
        }

        [JsonProperty(PropertyName = "duplicates")]
        public IList<PersonDuplicateType> Duplicates { get; set; }

        public override string ToString() => Serializer.ToJson(this);
    }
}
