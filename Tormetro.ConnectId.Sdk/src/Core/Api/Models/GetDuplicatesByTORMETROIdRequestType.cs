/*
 * Request body for the persons/duplicatesByTormetroId call, naming one registered person by id
 * plus an optional list of organisation ids. The JsonProperty names fix the wire keys, so renaming
 * the C# properties does not change the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    public class GetDuplicatesByTORMETROIdRequestType
    {
        public GetDuplicatesByTORMETROIdRequestType() {}

        /// <summary>
        /// Duplicates already known to the trusted organisations are left out of the answer.
        /// </summary>
        public GetDuplicatesByTORMETROIdRequestType(string personTORMETROId, IList<string> trustedOrganisationsTORMETROIds = null)
        {
            PersonTORMETROId = personTORMETROId;
            TrustedOrganisationsTORMETROIds = trustedOrganisationsTORMETROIds;
        }

        [JsonProperty(PropertyName = "personTORMETROId")]
        public string PersonTORMETROId { get; set; }

        [JsonProperty(PropertyName = "trustedOrganisationsTORMETROIds")]
        public IList<string> TrustedOrganisationsTORMETROIds { get; set; }
    }
}
