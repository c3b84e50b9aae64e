namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The member association (national association) an organisation belongs to.
    /// </summary>
    public class MemberAssociationResponseType
    {
        /// <summary>
        /// Initializes a new instance of the MemberAssociationResponseType class.
        /// </summary>
        public MemberAssociationResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MemberAssociationResponseType class.
        /// </summary>
        public MemberAssociationResponseType
            (
            string memberAssociationTORMETROId = default(string)
            )
        {
            MemberAssociationTORMETROId = memberAssociationTORMETROId;
        }

        [JsonProperty(PropertyName = "memberAssociationTORMETROId")]
        public string MemberAssociationTORMETROId { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
