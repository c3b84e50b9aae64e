namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Linq;

    /// <summary>
    /// Person match information
    /// </summary>
    public class PersonMatchType
    {
        /// <summary>
        /// Initializes a new instance of the PersonMatchType class.
        /// </summary>
        public PersonMatchType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PersonMatchType class.
        /// </summary>
        /// <param name="queriedHash">Queried hash is created using
        /// dateOfBirth, stringKeys and doubleKeys from queried person
        /// types</param>
        /// <param name="queriedDateOfBirth">Queried day of birth is
        /// extracted from queried PersonType.DateOfBirth without any
        /// transformation, format: yyyy-MM-dd</param>
        /// <param name="matchedHash">Matched hash is created using
        /// dateOfBirth, stringKeys and doubleKeys from matched person
        /// types</param>
        /// <param name="matchedDateOfBirth">Date of birth of the matched
        /// person</param>
        public PersonMatchType(string queriedHash, string queriedDateOfBirth, string matchedHash, string matchedDateOfBirth)
        {
            // Nothing is checked here. Validate rejects a null in any of the four values.
            QueriedHash = queriedHash;
            QueriedDateOfBirth = queriedDateOfBirth;
            MatchedHash = matchedHash;
            MatchedDateOfBirth = matchedDateOfBirth;
        }

        /// <summary>
        /// Gets or sets queried hash is created using dateOfBirth,
        /// stringKeys and doubleKeys from queried person types
        /// </summary>
        [JsonProperty(PropertyName = "queriedHash")]
        public string QueriedHash { get; set; }

        /// <summary>
        /// Gets or sets queried day of birth is extracted from queried
        /// PersonType.DateOfBirth without any transformation, format:
        /// yyyy-MM-dd
        /// </summary>
        [JsonProperty(PropertyName = "queriedDateOfBirth")]
        public string QueriedDateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets matched hash is created using dateOfBirth,
        /// stringKeys and doubleKeys from matched person types
        /// </summary>
        [JsonProperty(PropertyName = "matchedHash")]
        public string MatchedHash { get; set; }

        /// <summary>
        /// Gets or sets the date of birth of the matched person
        /// </summary>
        [JsonProperty(PropertyName = "matchedDateOfBirth")]
        public string MatchedDateOfBirth { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // All four values are required, and the first null found is the only one reported.
            // Empty strings pass.
            if (QueriedHash == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "QueriedHash");
            }
            if (QueriedDateOfBirth == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "QueriedDateOfBirth");
            }
            if (MatchedHash == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "MatchedHash");
            }
            if (MatchedDateOfBirth == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "MatchedDateOfBirth");
            }
        }

        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Example output: "Queried: h1 / 2000-01-31. Matched: h2 / 2000-01-31".
            return $"Queried: {QueriedHash} / {QueriedDateOfBirth}. Matched: {MatchedHash} / {MatchedDateOfBirth}";
        }
    }
}
