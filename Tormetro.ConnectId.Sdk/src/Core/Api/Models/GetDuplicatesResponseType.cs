/*
 * Duplicates list read on 200 of persons/duplicates and on 409 of person registration. It has the
 * same shape as GetDuplicatesOfRegisteredPersonResponseType but is kept as its own type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetDuplicatesResponseType
    {
        public GetDuplicatesResponseType() {}

        public GetDuplicatesResponseType(IList<PersonDuplicateType> duplicates)
        {
            Duplicates = duplicates;
        }

        [JsonProperty(PropertyName = "duplicates")]
        public IList<PersonDuplicateType> Duplicates { get; set; }

        public override string ToString() => Serializer.ToJson(this);
    }
}
