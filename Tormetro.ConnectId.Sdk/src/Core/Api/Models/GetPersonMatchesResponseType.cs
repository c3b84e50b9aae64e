/*
 * Wraps a list of person duplicates that Newtonsoft.Json reads from and writes to the JSON key
 * matches.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetPersonMatchesResponseType
    {
        /// <summary>
        /// Leaves Matches null until it is set.
        /// </summary>
        public GetPersonMatchesResponseType() {}

        public GetPersonMatchesResponseType(IList<PersonDuplicateType> matches)
        {
            Matches = matches;
        }

        [JsonProperty(PropertyName = "matches")]
        public IList<PersonDuplicateType> Matches { get; set; }
    }
}
