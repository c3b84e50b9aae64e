/*
 * Checks system identifiers against one regular expression, either from a property selector or
 * from a raw string plus a name.
 */
using System.Linq.Expressions;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class SystemIdValidator
    {
        /// <summary>
        /// Seven characters are required: six digits or capitals with O left out, then one digit or
        /// capital from A to U, also without O. An optional suffix may follow. Example: ABC1230 and
        /// ABC1230_abc match, while ABC1230_x1 fails because the suffix has only two characters.
        /// </summary>
        public const string Pattern = "^[0-9A-NP-Z]{6}[0-9A-NP-U](_[a-zA-Z0-9]{3,})?$";

        public static void Validate(Expression<System.Func<string>> systemIdPropertySelector)
        {
            ApiModelValidator.MatchesPattern(systemIdPropertySelector, Pattern);
        }

        public static void Validate(string systemId, string propertyName)
        {
            // A null or blank propertyName becomes "SYSTEM ID" for the pattern check.
            string name = string.IsNullOrWhiteSpace(propertyName) ? "SYSTEM ID" : propertyName;
            ApiModelValidator.MatchesPattern(systemId, Pattern, name);
        }
    }
}
