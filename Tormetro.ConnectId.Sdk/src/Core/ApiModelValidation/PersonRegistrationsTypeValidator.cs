/*
 * Checks each of the four registration lists in turn, using the same element validators as
 * PersonTypeValidator. Here the lists go through All, while PersonTypeValidator uses AllIfNotNull
 * for them.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PersonRegistrationsTypeValidator
    {
        public static void Validate(PersonRegistrationsType personRegistrations)
        {
            ApiModelValidator.NotNull(personRegistrations);

            // Player, match official, team official and organisation official lists are checked in
            // that fixed order, one element validator per list.
            ApiModelValidator.All(
                () => personRegistrations.PlayerRegistrations,
                PlayerRegistrationTypeValidator.Validate);

            ApiModelValidator.All(
                () => personRegistrations.MatchOfficialRegistrations,
                MatchOfficialRegistrationTypeValidator.Validate);

            ApiModelValidator.All(
                () => personRegistrations.TeamOfficialRegistrations,
                TeamOfficialRegistrationTypeValidator.Validate);

            ApiModelValidator.All(
                () => personRegistrations.OrganisationOfficialRegistrations,
                OrganisationOfficialRegistrationTypeValidator.Validate);
        }
    }
}
