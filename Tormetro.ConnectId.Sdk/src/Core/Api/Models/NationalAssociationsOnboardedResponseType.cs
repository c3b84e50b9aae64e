namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Onboarded status of national associations, one entry per association.
    /// </summary>
    public class NationalAssociationsOnboardedResponseType
    {
        /// <summary>
        /// Initializes a new instance of the NationalAssociationsOnboardedResponseType class.
        /// </summary>
        public NationalAssociationsOnboardedResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the NationalAssociationsOnboardedResponseType class.
        /// </summary>
        public NationalAssociationsOnboardedResponseType
            (
            IList<NationalAssociationOnboardedStatusType> nationalAssociations = default(IList<NationalAssociationOnboardedStatusType>)
            )
        {
            NationalAssociations = nationalAssociations;
        }

        [JsonProperty(PropertyName = "nationalAssociations")]
        public IList<NationalAssociationOnboardedStatusType> NationalAssociations { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
