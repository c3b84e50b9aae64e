using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class OrganisationOfficialRegistrationTypeValidator
    {
        public static void Validate(OrganisationOfficialRegistrationType organisationOfficialRegistration)
        {
            ApiModelValidator.NotNull(organisationOfficialRegistration);

            ApiModelValidator.PropertyNotNull(
                () => organisationOfficialRegistration.OrganisationTORMETROId,
                TormetroIdValidator.Validate);

            // The bare true is useXmlEnumAttributeValues, and it is set here only for Status.
            ApiModelValidator.MatchesEnumValue<Status>(
                () => organisationOfficialRegistration.Status,
                true);

            ApiModelValidator.MatchesEnumValue<OrganisationOfficialRole>(
                () => organisationOfficialRegistration.OrganisationOfficialRole, false);

            // When set, SystemId must match SystemIdValidator.Pattern. OrganisationTORMETROId goes
            // through PropertyNotNull instead.
            ApiModelValidator.IfNotNull(
                () => organisationOfficialRegistration.SystemId,
                SystemIdValidator.Validate);
        }
    }
}
