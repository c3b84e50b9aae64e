/*
 * Checks one player registration by passing each property in turn to a shared ApiModelValidator
 * helper, and hands the organisation ID and system ID on to their own validators.
 * PersonTypeValidator runs it on each entry of a person's player registrations.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PlayerRegistrationTypeValidator
    {
        public static void Validate(PlayerRegistrationType playerRegistration)
        {
            ApiModelValidator.NotNull(playerRegistration);

            // Unlike SystemId below, the organisation ID goes through PropertyNotNull before
            // TormetroIdValidator checks it.
            ApiModelValidator.PropertyNotNull(
                () => playerRegistration.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // Level, Status and Discipline use MatchesEnumValue, and only Status is matched on its
            // XmlEnum values.
            ApiModelValidator.MatchesEnumValue<RegistrationLevel>(
                () => playerRegistration.Level, false);

            ApiModelValidator.MatchesEnumValue<Status>(
                () => playerRegistration.Status,
                true);

            ApiModelValidator.MatchesEnumValue<Discipline>(
                () => playerRegistration.Discipline, false);

            // RegistrationNature uses the IfNotNull form, unlike Level and Discipline.
            ApiModelValidator.MatchesEnumValueIfNotNull<PlayerRegistrationNature>(
                () => playerRegistration.RegistrationNature, false);

            // When set, SystemId must match SystemIdValidator.Pattern.
            ApiModelValidator.IfNotNull(
                () => playerRegistration.SystemId,
                SystemIdValidator.Validate);
        }
    }
}
