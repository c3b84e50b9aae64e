using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a supported discipline; gender and discipline are each optional but must match their
    /// enums when present.
    /// </summary>
    internal static class SupportedDisciplineTypeValidator
    {
        public static void Validate(SupportedDisciplineType supportedDiscipline)
        {
            ApiModelValidator.NotNull(supportedDiscipline);

            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(() => supportedDiscipline.Gender, true);
            ApiModelValidator.MatchesEnumValueIfNotNull<Discipline>(() => supportedDiscipline.Discipline, false);
        }
    }
}
