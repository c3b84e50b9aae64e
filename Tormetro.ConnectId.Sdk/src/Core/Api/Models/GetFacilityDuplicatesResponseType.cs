/*
 * Facility duplicates read on 200 of facilities/duplicates and on 409 of facility register and
 * update, each entry a full FacilityLocalType.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetFacilityDuplicatesResponseType
    {
        public GetFacilityDuplicatesResponseType() {}

        public GetFacilityDuplicatesResponseType(IList<FacilityLocalType> duplicates)
        {
            Duplicates = duplicates;
        }

        [JsonProperty(PropertyName = "duplicates")]
        public IList<FacilityLocalType> Duplicates { get; set; }

        public override string ToString() => Serializer.ToJson(this);
    }
}
