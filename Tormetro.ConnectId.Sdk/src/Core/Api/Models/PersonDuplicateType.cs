using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Globalization;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonDuplicateType
  {
    /// <summary>
    /// Initializes a new instance of the PersonDuplicateType class.
    /// </summary>
    public PersonDuplicateType() { }

    /// <summary>
    /// Initializes a new instance of the PersonDuplicateType class.
    /// </summary>
    /// <param name="personTormetroId">PersonTormetroId</param>
    /// <param name="proximityScore">proximity score between 0 and 1.0
    /// (exact match) </param>
    public PersonDuplicateType(string personTormetroId, double proximityScore, PersonDuplicateMatchType duplicateMatchType,
      PersonType person, PersonRegistrationContextType personRegistrationContext,
      RegistrationType primaryDataProviderRegistrationType = default(RegistrationType))
    {
      // The constructor sets PersonRegistrationContext last, but the order has no effect because
      // each setter is a plain property.
      PersonTormetroId = personTormetroId;
      // ProximityScore is not checked against the 0 to 1.0 range that the documentation states, so
      // values outside it are kept as given.
      ProximityScore = proximityScore;
      DuplicateMatchType = duplicateMatchType;
      Person = person;
      // PrimaryDataProviderRegistrationType is the only optional argument. A null value carries
      // the meaning given in the property's own documentation.
      PrimaryDataProviderRegistrationType = primaryDataProviderRegistrationType;
      // The parameterless constructor leaves every reference null and the score at 0.
      PersonRegistrationContext = personRegistrationContext;
    }

    /// <summary>
    /// Gets or sets personTormetroId
    /// </summary>
    [JsonProperty(PropertyName = "personTormetroId")]
    public string PersonTormetroId { get; set; }

    /// <summary>
    /// Gets or sets proximity score between 0 and 1.0 (exact match)
    /// </summary>
    [JsonProperty(PropertyName = "proximityScore")]
    public double ProximityScore { get; set; }

    /// <summary>
    /// Gets or sets the match type
    /// </summary>
    [JsonProperty(PropertyName = "duplicateMatchType")]
    public PersonDuplicateMatchType DuplicateMatchType { get; set; }

    /// <summary>
    /// Gets or sets the person (if available based on global settings for SS
    /// instance)
    /// </summary>
    [JsonProperty(PropertyName = "person")]
    public PersonType Person { get; set; }

    /// <summary>
    /// Gets or sets represents primary data provider registration associated
    /// with the duplicate person. If null, then the duplicate person has no
    /// registration with data provider or the primary registration data is not
    /// available
    /// </summary>
    [JsonProperty(PropertyName = "primaryDataProviderRegistrationType")]
    public RegistrationType PrimaryDataProviderRegistrationType { get; set; }

    /// <summary>
    /// Gets or sets the person registration context information which is
    /// queried in combination with a person basic data (if available based on
    /// global settings for SS instance)
    /// </summary>
    [JsonProperty(PropertyName = "personRegistrationContext")]
    public PersonRegistrationContextType PersonRegistrationContext { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// Getter for debugging
    /// </summary>
    public override string ToString() => ToString(CultureInfo.CurrentCulture);

    /// <summary>
    /// Get with a given culture
    /// </summary>
    public string ToString(CultureInfo cultureInfo)
      => string.Format(cultureInfo, "{0} with score {1} ({2}). {3}",
        PersonTormetroId, ProximityScore, DuplicateMatchType, PersonRegistrationContext?.ToString(cultureInfo));
  }
}
