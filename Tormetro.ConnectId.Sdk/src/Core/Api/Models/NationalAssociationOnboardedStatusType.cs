namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Onboarded status of one national association.
    /// </summary>
    public class NationalAssociationOnboardedStatusType
    {
        /// <summary>
        /// Initializes a new instance of the NationalAssociationOnboardedStatusType class.
        /// </summary>
        public NationalAssociationOnboardedStatusType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the NationalAssociationOnboardedStatusType class.
        /// </summary>
        public NationalAssociationOnboardedStatusType
            (
            string nationalAssociationTORMETROId = default(string),
            bool? onboarded = default(bool?)
            )
        {
            NationalAssociationTORMETROId = nationalAssociationTORMETROId;
            Onboarded = onboarded;
        }

        [JsonProperty(PropertyName = "nationalAssociationTORMETROId")]
        public string NationalAssociationTORMETROId { get; set; }

        [JsonProperty(PropertyName = "onboarded")]
        public bool? Onboarded { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
