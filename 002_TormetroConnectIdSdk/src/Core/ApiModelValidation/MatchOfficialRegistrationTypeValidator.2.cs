using System.Linq.Expressions;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a match official registration; the first failing rule throws, so later rules are not
    /// reached.
    /// </summary>
    internal static class MatchOfficialRegistrationTypeValidator
    {
        public static void Validate(MatchOfficialRegistrationType matchOfficialRegistration)
        {
            ApiModelValidator.NotNull(matchOfficialRegistration);

            // The organisation id is required here, unlike the system id, which is only checked
            // when present.
            ApiModelValidator.PropertyNotNull(() => matchOfficialRegistration.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.MatchesEnumValue<Status>(() => matchOfficialRegistration.Status, true);
            ApiModelValidator.MatchesEnumValue<Discipline>(() => matchOfficialRegistration.Discipline, false);
            ApiModelValidator.MatchesEnumValue<MatchOfficialRole>(() => matchOfficialRegistration.MatchOfficialRole, false);
            // A null system id passes; a present one must match the system id pattern.
            ApiModelValidator.IfNotNull(() => matchOfficialRegistration.SystemId, SystemIdValidator.Validate);
        }
    }
}
