using System;
using System.Linq.Expressions;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Holds the accepted organisation nature values, shared with the local organisation validator.
    /// </summary>
    internal static class OrganisationNatureValidator
    {
        /// <summary>
        /// Some values contain spaces, so they must be supplied exactly as listed, space included.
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

        /// <summary>
        /// Validates a selected property against the list above, with the same flags as the
        /// organisation check.
        /// </summary>
        public static void Validate(Expression<Func<string>> organisationNaturePropertySelector)
        {
            ApiModelValidator.OneOf(organisationNaturePropertySelector, OrganisationNatureValidValues, false, true);
        }
    }
}
