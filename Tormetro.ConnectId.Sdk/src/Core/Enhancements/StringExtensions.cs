/*
 * Throws ArgumentNullException naming the argument when a string is null, empty or only
 * whitespace, so blank text is rejected just like null.
 */
namespace Tormetro.ConnectId.Sdk.Core.Enhancements
{
    using System;

    public static class StringExtensions
    {
        public static void EnsureNotEmpty(this string input, string argumentName)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }
}
