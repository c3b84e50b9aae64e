/*
 * Organisation duplicates read on 200 of organisations/duplicates and on 409 of organisation
 * register and update. ToString renders the object as JSON through Serializer.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetOrganisationDuplicatesResponseType
    {
        public GetOrganisationDuplicatesResponseType() {}

        public GetOrganisationDuplicatesResponseType(IList<OrganisationLocalType> duplicates)
        {
            Duplicates = duplicates;
        }

        [JsonProperty(PropertyName = "duplicates")]
        public IList<OrganisationLocalType> Duplicates { get; set; }

        public override string ToString() => Serializer.ToJson(this);
    }
}
