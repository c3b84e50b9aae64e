using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a team official registration; organisation id, status, discipline and role are
    /// required.
    /// </summary>
    internal static class TeamOfficialRegistrationTypeValidator
    {
        public static void Validate(TeamOfficialRegistrationType teamOfficialRegistration)
        {
            ApiModelValidator.NotNull(teamOfficialRegistration);

            ApiModelValidator.PropertyNotNull(() => teamOfficialRegistration.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.MatchesEnumValue<Status>(() => teamOfficialRegistration.Status, true);
            ApiModelValidator.MatchesEnumValue<Discipline>(() => teamOfficialRegistration.Discipline, false);
            ApiModelValidator.MatchesEnumValue<TeamOfficialRole>(() => teamOfficialRegistration.TeamOfficialRole, false);
            // The system id is optional; a present value must match the system id pattern.
            ApiModelValidator.IfNotNull(() => teamOfficialRegistration.SystemId, SystemIdValidator.Validate);
        }
    }
}
