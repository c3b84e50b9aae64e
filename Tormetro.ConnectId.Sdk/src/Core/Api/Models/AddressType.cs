/*
 * Holds a postal address as five plain string fields, each mapped by Newtonsoft.Json to the
 * camelCase name in its JsonProperty attribute. There are no checks or defaults, so any field left
 * unset stays null.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    public class AddressType
    {
        /// <summary>
        /// Initializes a new instance of the AddressType class.
        /// </summary>
        public AddressType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddressType class.
        /// </summary>
        public AddressType
            (
            string country,
            string town,
            string address,
            string region = default(string),
            string postalCode = default(string)
            )
        {
            // Country, town and address come first as required parameters, while region and postal
            // code are optional and come last, so argument order differs from assignment order.
            Country = country;
            Region = region;
            PostalCode = postalCode;
            Town = town;
            Address = address;
        }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }

        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        [JsonProperty(PropertyName = "town")]
        public string Town { get; set; }

        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        public override string ToString()
		{
            // Null fields join as empty text, so with only Country "NO" and Town "Oslo" set the
            // labels for region, postal code and address are followed by nothing.
            return "Country: " + this.Country + ", Region: " + this.Region + ", PostalCode: " + this.PostalCode + ", Town: " + this.Town + ", Address: " + this.Address;
        }
    }
}
