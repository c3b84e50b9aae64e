namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Asks for the organisations under one organisation, a batch at a time.
    /// </summary>
    public class GetAllOrganisationsRequestType
    {
        public GetAllOrganisationsRequestType()
        {
        }

        public GetAllOrganisationsRequestType(string organisationId, int? batchSize = default(int?))
        {
            OrganisationId = organisationId;
            BatchSize = batchSize;
        }

        [JsonProperty(PropertyName = "organisationId")]
        public string OrganisationId { get; set; }

        [JsonProperty(PropertyName = "batchSize")]
        public int? BatchSize { get; set; }
    }
}
