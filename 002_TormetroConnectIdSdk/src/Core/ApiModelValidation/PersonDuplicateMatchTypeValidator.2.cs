using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a duplicate match; both hashes and both dates of birth must be non-blank strings.
    /// </summary>
    internal static class PersonDuplicateMatchTypeValidator
    {
        public static void Validate(PersonDuplicateMatchType personDuplicateMatch)
        {
            ApiModelValidator.NotNull(personDuplicateMatch);

            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => personDuplicateMatch.QueriedHash,
                () => personDuplicateMatch.QueriedDateOfBirth,
                () => personDuplicateMatch.MatchedHash,
                () => personDuplicateMatch.MatchedDateOfBirth);
        }
    }
}
