/*
 * Checks TORMETRO IDs against one pattern, either through a property selector, which names the
 * property in errors, or as a raw value with an explicit label.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;
    using System.Linq.Expressions;

    internal static class TormetroIdValidator
    {
        /// <summary>
        /// Exactly seven characters: six digits or capital letters other than O, followed by one
        /// digit or a letter from A to N or P to U.
        /// </summary>
        public const string Pattern = "^[0-9A-NP-Z]{6}[0-9A-NP-U]$";

        public static void Validate(Expression<Func<string>> tormetroIdPropertySelector)
        {
            ApiModelValidator.MatchesPattern(tormetroIdPropertySelector, Pattern);
        }

        public static void Validate(string tormetroId, string propertyName)
        {
            // With no name given, messages label the value "TORMETRO ID".
            string name = string.IsNullOrWhiteSpace(propertyName) ? "TORMETRO ID" : propertyName;

            ApiModelValidator.MatchesPattern(tormetroId, Pattern, name);
        }
    }
}
