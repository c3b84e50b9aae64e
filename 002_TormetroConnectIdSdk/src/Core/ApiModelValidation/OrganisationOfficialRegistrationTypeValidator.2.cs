using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks an organisation official registration; organisation id, status and role are required.
    /// </summary>
    internal static class OrganisationOfficialRegistrationTypeValidator
    {
        public static void Validate(OrganisationOfficialRegistrationType organisationOfficialRegistration)
        {
            ApiModelValidator.NotNull(organisationOfficialRegistration);

            ApiModelValidator.PropertyNotNull(() => organisationOfficialRegistration.OrganisationTORMETROId, TormetroIdValidator.Validate);
            ApiModelValidator.MatchesEnumValue<Status>(() => organisationOfficialRegistration.Status, true);
            ApiModelValidator.MatchesEnumValue<OrganisationOfficialRole>(()=> organisationOfficialRegistration.OrganisationOfficialRole, false);
            // The system id is optional; a present value must match the system id pattern.
            ApiModelValidator.IfNotNull(() => organisationOfficialRegistration.SystemId, SystemIdValidator.Validate);
        }
    }
}
