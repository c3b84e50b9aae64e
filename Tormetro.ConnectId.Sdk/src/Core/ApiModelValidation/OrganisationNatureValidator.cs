/*
 * Holds the list of accepted organisation nature values, and checks a selected string property
 * against it through ApiModelValidator.OneOf.
 */
using System.Linq.Expressions;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class OrganisationNatureValidator
    {
        /// <summary>
        /// Thirteen entries, mixing joined names such as "NationalAssociation" with spaced ones
        /// such as "Private Academy". OrganisationLocalTypeValidator also reads this array
        /// directly.
        /// </summary>
        public static string[] OrganisationNatureValidValues =
        {
            "WorldFederation",
            "Confederation",
            "NationalAssociation",
            "RegionalAssociation",
            "Club",
            "Team",
            "School",
            "MA Academy",
            "Grassroot Programme",
            "Private Academy",
            "College",
            "University",
            "Other"
        };

        public static void Validate(Expression<System.Func<string>> organisationNaturePropertySelector)
        {
            ApiModelValidator.OneOf(organisationNaturePropertySelector, OrganisationNatureValidValues);
        }
    }
}
