namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Name and email of a contact; both are optional.
    /// </summary>
    public class ComplianceAndPaymentManagerType
    {
        /// <summary>
        /// Initializes a new instance of the ComplianceAndPaymentManagerType class.
        /// </summary>
        public ComplianceAndPaymentManagerType()
        {
		}

        /// <summary>
        /// Initializes a new instance of the ComplianceAndPaymentManagerType class.
        /// </summary>
        public ComplianceAndPaymentManagerType
            (
            string name = default(string),
            string email = default(string)
            )
        {
            // Both values may be null; no defaults are applied.
            Name = name;
            Email = email;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
}
