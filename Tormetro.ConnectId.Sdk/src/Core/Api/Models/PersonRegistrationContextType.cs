using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonRegistrationContextType
  {
    /// <summary>
    /// Initializes a new instance of the PersonRegistrationContextType class.
    /// </summary>
    public PersonRegistrationContextType() { }

    /// <summary>
    /// Initializes a new instance of the PersonRegistrationContextType class.
    /// </summary>
    /// <param name="registrationDate">Registration date to check combined with
    /// personfifaid provided</param>
    public PersonRegistrationContextType(System.DateTime registrationDate)
    {
      // RegistrationDate is a non-nullable DateTime. The parameterless constructor therefore
      // leaves it at DateTime.MinValue, and the converter will serialise that value as a real
      // date.
      RegistrationDate = registrationDate;
    }

    /// <summary>
    /// Gets or sets registration date to check combined with personfifaid
    /// provided
    /// </summary>
    [JsonConverter(typeof(DateJsonConverter))]
    [JsonProperty(PropertyName = "registrationDate")]
    public System.DateTime RegistrationDate { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// Get a string
    /// </summary>
    public override string ToString() => ToString(CultureInfo.CurrentCulture);

    /// <summary>
    /// Get a string
    /// </summary>
    public string ToString(CultureInfo cultureInfo) => string.Format(cultureInfo, "Registration date: {0:d}", RegistrationDate);
  }
}
