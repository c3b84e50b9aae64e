using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a person; gender is optional, the date of birth has a lower bound, and each
    /// registration list is optional.
    /// </summary>
    internal static class PersonTypeValidator
    {
        public static void Validate(PersonType person)
        {
            ApiModelValidator.NotNull(person);

            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(() => person.Gender, true);

            // Dates of birth earlier than the shared lower boundary are rejected.
            ApiModelValidator.GreaterOrEqual(() => person.DateOfBirth, ValidationConstants.DateOfBirthLowerBoundary);

            // Each registration list may be null, but every element of a present list must be
            // valid.
            ApiModelValidator.AllIfNotNull(() => person.PlayerRegistrations, PlayerRegistrationTypeValidator.Validate);
            ApiModelValidator.AllIfNotNull(() => person.MatchOfficialRegistrations, MatchOfficialRegistrationTypeValidator.Validate);
            ApiModelValidator.AllIfNotNull(() => person.TeamOfficialRegistrations, TeamOfficialRegistrationTypeValidator.Validate);
            ApiModelValidator.AllIfNotNull(() => person.OrganisationOfficialRegistrations, OrganisationOfficialRegistrationTypeValidator.Validate);
        }
    }
}
