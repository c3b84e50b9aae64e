/*
 * Checks email strings against a single regular expression by passing either a property selector
 * or a raw value to ApiModelValidator.MatchesPattern, so a mismatch surfaces as a
 * ValidationException naming the property.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;
    using System.Linq.Expressions;

    internal static class EmailValidator
    {
        public const string Pattern = @"^(([^<>()\[\]\\.,;:\s@""]+(\.[^<>()\[\]\\.,;:\s@""]+)*)|("".+""))@(([^<>()\[\]\\.,;:\s@""]+\.)+[a-zA-Z]{2,})$";

        /// <summary>
        /// A null property fails with "cannot be null" before the pattern is tried.
        /// </summary>
        public static void Validate(Expression<Func<string>> emailPropertySelector)
        {
            ApiModelValidator.MatchesPattern(emailPropertySelector, Pattern);
        }

        public static void Validate(string email, string propertyName = null)
        {
            // With no name given, messages label the value "Email".
            string name = string.IsNullOrWhiteSpace(propertyName) ? "Email" : propertyName;

            ApiModelValidator.MatchesPattern(email, Pattern, name);
        }
    }
}
