namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Organisations the calling user or application acts for.
    /// </summary>
    public class GetActingOrganisationsResponseType
    {
        /// <summary>
        /// Initializes a new instance of the GetActingOrganisationsResponseType class.
        /// </summary>
        public GetActingOrganisationsResponseType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetActingOrganisationsResponseType class.
        /// </summary>
        public GetActingOrganisationsResponseType
            (
            IList<OrganisationLocalType> organisations = default(IList<OrganisationLocalType>)
            )
        {
            Organisations = organisations;
        }

        [JsonProperty(PropertyName = "organisations")]
        public IList<OrganisationLocalType> Organisations { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
