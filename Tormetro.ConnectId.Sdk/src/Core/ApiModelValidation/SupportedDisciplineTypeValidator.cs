/*
 * Checks one supported discipline of an organisation, and OrganisationLocalTypeValidator runs it
 * on each listed entry. Gender and Discipline both go through the IfNotNull form of the enum
 * check.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class SupportedDisciplineTypeValidator
    {
        public static void Validate(SupportedDisciplineType supportedDiscipline)
        {
            ApiModelValidator.NotNull(supportedDiscipline);

            // The bare true is useXmlEnumAttributeValues for Gender. Discipline matches enum names.
            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(
                () => supportedDiscipline.Gender,
                true);

            // Here Discipline uses the IfNotNull form, unlike in the registration validators.
            ApiModelValidator.MatchesEnumValueIfNotNull<Discipline>(
                () => supportedDiscipline.Discipline, false);
        }
    }
}
