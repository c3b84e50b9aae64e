using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks every registration list in a registrations block, in the order players, match
    /// officials, team officials, then organisation officials.
    /// </summary>
    internal static class PersonRegistrationsTypeValidator
    {
        public static void Validate(PersonRegistrationsType personRegistrations)
        {
            ApiModelValidator.NotNull(personRegistrations);

            // These lists use the non-optional check, unlike the optional lists on a person.
            ApiModelValidator.All(() => personRegistrations.PlayerRegistrations, PlayerRegistrationTypeValidator.Validate);
            ApiModelValidator.All(() => personRegistrations.MatchOfficialRegistrations, MatchOfficialRegistrationTypeValidator.Validate);
            ApiModelValidator.All(() => personRegistrations.TeamOfficialRegistrations, TeamOfficialRegistrationTypeValidator.Validate);
            ApiModelValidator.All(() => personRegistrations.OrganisationOfficialRegistrations, OrganisationOfficialRegistrationTypeValidator.Validate);
        }
    }
}
