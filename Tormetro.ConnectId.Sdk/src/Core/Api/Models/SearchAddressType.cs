using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class SearchAddressType
  {
    /// <summary>
    /// Initializes a new instance of the SearchAddressType class.
    /// </summary>
    public SearchAddressType() { }

    /// <summary>
    /// Initializes a new instance of the SearchAddressType class.
    /// </summary>
    /// <param name="country">Country which is searched</param>
    /// <param name="region">Administrative region which is searched</param>
    /// <param name="postalCode">Postal code which is searched</param>
    /// <param name="town">Town which is searched</param>
    /// <param name="address">Address which is searched</param>
    public SearchAddressType(string country = default(string), string region = default(string), string postalCode = default(string), string town = default(string), string address = default(string))
    {
      // Every field is optional, so an instance can be created with nothing set. Unset values are
      // null and are written as nulls in the JSON.
      Country = country;
      Region = region;
      PostalCode = postalCode;
      Town = town;
      // ToString returns the serialised JSON, so the log shows exactly what would be sent.
      Address = address;
    }

    /// <summary>
    /// Gets or sets country which is searched
    /// </summary>
    [JsonProperty(PropertyName = "country")]
    public string Country { get; set; }

    /// <summary>
    /// Gets or sets administrative region which is searched
    /// </summary>
    [JsonProperty(PropertyName = "region")]
    public string Region { get; set; }

    /// <summary>
    /// Gets or sets postal code which is searched
    /// </summary>
    [JsonProperty(PropertyName = "postalCode")]
    public string PostalCode { get; set; }

    /// <summary>
    /// Gets or sets town which is searched
    /// </summary>
    [JsonProperty(PropertyName = "town")]
    public string Town { get; set; }

    /// <summary>
    /// Gets or sets address which is searched
    /// </summary>
    [JsonProperty(PropertyName = "address")]
    public string Address { get; set; }

    /// <summary>
    /// Getter for debugging
    /// </summary>
    public override string ToString() => Serializer.ToJson(this);
  }
}
