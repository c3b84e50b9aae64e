/*
 * Checks a team official registration: OrganisationTORMETROId goes through PropertyNotNull and
 * TormetroIdValidator. Status, Discipline and TeamOfficialRole are enum checks, and SystemId is
 * pattern-checked only through the IfNotNull form.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class TeamOfficialRegistrationTypeValidator
    {
        public static void Validate(TeamOfficialRegistrationType teamOfficialRegistration)
        {
            // The record itself must be present before any of its properties are read.
            ApiModelValidator.NotNull(teamOfficialRegistration);

            ApiModelValidator.PropertyNotNull(
                () => teamOfficialRegistration.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // The bare true is useXmlEnumAttributeValues, given only for Status. Discipline and
            // TeamOfficialRole match their enum names.
            ApiModelValidator.MatchesEnumValue<Status>(
                () => teamOfficialRegistration.Status,
                true);

            // Passing false here matches by enum name, unlike Status above.
            ApiModelValidator.MatchesEnumValue<Discipline>(
                () => teamOfficialRegistration.Discipline, false);

            ApiModelValidator.MatchesEnumValue<TeamOfficialRole>(
                () => teamOfficialRegistration.TeamOfficialRole, false);

            ApiModelValidator.IfNotNull(
                () => teamOfficialRegistration.SystemId,
                SystemIdValidator.Validate);
        }
    }
}
