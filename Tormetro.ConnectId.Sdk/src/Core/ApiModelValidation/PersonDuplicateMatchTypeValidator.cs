/*
 * Checks a duplicate-match record by requiring all four strings to be non-blank. The dates of
 * birth are strings here, so nothing in this file checks their format.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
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
