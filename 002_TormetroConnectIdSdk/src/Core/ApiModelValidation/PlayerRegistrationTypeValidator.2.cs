using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a player registration; organisation id, level, status and discipline are required,
    /// and registration nature and system id are optional.
    /// </summary>
    internal static class PlayerRegistrationTypeValidator
    {
        public static void Validate(PlayerRegistrationType playerRegistration)
        {
            ApiModelValidator.NotNull(playerRegistration);

            ApiModelValidator.PropertyNotNull(() => playerRegistration.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.MatchesEnumValue<RegistrationLevel>(() => playerRegistration.Level, false);
            ApiModelValidator.MatchesEnumValue<Status>(() => playerRegistration.Status, true);
            ApiModelValidator.MatchesEnumValue<Discipline>(() => playerRegistration.Discipline, false);
            // A null registration nature passes; a present one must match an enum value.
            ApiModelValidator.MatchesEnumValueIfNotNull<PlayerRegistrationNature>(() => playerRegistration.RegistrationNature, false);
            ApiModelValidator.IfNotNull(() => playerRegistration.SystemId, SystemIdValidator.Validate);
        }
    }
}
