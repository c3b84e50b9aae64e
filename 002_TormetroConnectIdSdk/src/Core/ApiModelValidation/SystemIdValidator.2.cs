using System;
using System.Linq.Expressions;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class SystemIdValidator
    {
        /// <summary>
        /// The first six characters exclude the letter O, the seventh allows 0-9 and A-N and P-U
        /// only, and an optional suffix is an underscore plus at least three letters or digits.
        /// </summary>
        public const string Pattern = "^[0-9A-NP-Z]{6}[0-9A-NP-U](_[a-zA-Z0-9]{3,})?$";

        public static void Validate(Expression<Func<string>> systemIdPropertySelector)
        {
            ApiModelValidator.MatchesPattern(systemIdPropertySelector, Pattern);
        }

        public static void Validate(string systemId, string propertyName)
        {
            // A blank property name falls back to "SYSTEM ID" in the error message.
            var name = string.IsNullOrWhiteSpace(propertyName) ? "SYSTEM ID" : propertyName;
            ApiModelValidator.MatchesPattern(systemId, Pattern, name);
        }
    }
}
