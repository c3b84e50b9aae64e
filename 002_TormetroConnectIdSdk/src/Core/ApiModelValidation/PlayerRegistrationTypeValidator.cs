using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PlayerRegistrationTypeValidator
    {
        public static void Validate(PlayerRegistrationType playerRegistration)
        {
            ApiModelValidator.NotNull(playerRegistration);

            ApiModelValidator.PropertyNotNull(
                () => playerRegistration.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // Level, Status and Discipline use MatchesEnumValue, and only Status passes
            // requiredProperty: true.
            ApiModelValidator.MatchesEnumValue<RegistrationLevel>(
                () => playerRegistration.Level);

            ApiModelValidator.MatchesEnumValue<Status>(
                () => playerRegistration.Status,
                requiredProperty: true);

            ApiModelValidator.MatchesEnumValue<Discipline>(
                () => playerRegistration.Discipline);

            // RegistrationNature uses the IfNotNull form, unlike Level and Discipline.
            ApiModelValidator.MatchesEnumValueIfNotNull<PlayerRegistrationNature>(
                () => playerRegistration.RegistrationNature);

            ApiModelValidator.IfNotNull(
                () => playerRegistration.SystemId,
                SystemIdValidator.Validate);
        }
    }
}
