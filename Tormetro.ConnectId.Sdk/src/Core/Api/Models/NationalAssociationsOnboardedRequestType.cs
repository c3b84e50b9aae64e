namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// National associations whose onboarded status is asked for; an empty request asks for all.
    /// </summary>
    public class NationalAssociationsOnboardedRequestType
    {
        public NationalAssociationsOnboardedRequestType()
        {
        }

        public NationalAssociationsOnboardedRequestType(IList<string> nationalAssociationsTormetroIds)
        {
            NationalAssociationsTormetroIds = nationalAssociationsTormetroIds;
        }

        [JsonProperty(PropertyName = "nationalAssociationsTormetroIds")]
        public IList<string> NationalAssociationsTormetroIds { get; set; }
    }
}
