using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks one match official registration. OrganisationTORMETROId goes through PropertyNotNull,
    /// while SystemId goes through IfNotNull.
    /// </summary>
    internal static class MatchOfficialRegistrationTypeValidator
    {
        public static void Validate(MatchOfficialRegistrationType matchOfficialRegistration)
        {
            ApiModelValidator.NotNull(matchOfficialRegistration);

            ApiModelValidator.PropertyNotNull(
                () => matchOfficialRegistration.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // Only Status is matched on its XmlEnum values. Discipline and MatchOfficialRole match
            // their enum names.
            ApiModelValidator.MatchesEnumValue<Status>(
                () => matchOfficialRegistration.Status,
                true);

            ApiModelValidator.MatchesEnumValue<Discipline>(() => matchOfficialRegistration.Discipline, false);
            ApiModelValidator.MatchesEnumValue<MatchOfficialRole>(() => matchOfficialRegistration.MatchOfficialRole, false);

            // When set, SystemId must match SystemIdValidator.Pattern.
            ApiModelValidator.IfNotNull(
                () => matchOfficialRegistration.SystemId,
                SystemIdValidator.Validate);
        }
    }
}
