/*
 * Checks a person: Gender, DateOfBirth and the four optional registration lists. Each list element
 * goes through the same registration validators that PersonRegistrationsTypeValidator uses.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PersonTypeValidator
    {
        public static void Validate(PersonType person)
        {
            ApiModelValidator.NotNull(person);

            // Gender goes through the IfNotNull form of the enum check, on its XmlEnum values.
            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(
                () => person.Gender,
                true);

            // A date of birth equal to ValidationConstants.DateOfBirthLowerBoundary passes, since
            // the comparison is greater-or-equal.
            ApiModelValidator.GreaterOrEqual(
                () => person.DateOfBirth,
                ValidationConstants.DateOfBirthLowerBoundary);

            // Each registration list uses the AllIfNotNull form, where
            // PersonRegistrationsTypeValidator uses All for the same lists.
            ApiModelValidator.AllIfNotNull(
                () => person.PlayerRegistrations,
                PlayerRegistrationTypeValidator.Validate);

            ApiModelValidator.AllIfNotNull(
                () => person.MatchOfficialRegistrations,
                MatchOfficialRegistrationTypeValidator.Validate);

            ApiModelValidator.AllIfNotNull(
                () => person.TeamOfficialRegistrations,
                TeamOfficialRegistrationTypeValidator.Validate);

            ApiModelValidator.AllIfNotNull(
                () => person.OrganisationOfficialRegistrations,
                OrganisationOfficialRegistrationTypeValidator.Validate);
        }
    }
}
