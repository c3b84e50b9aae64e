/*
 * Guards a string argument: null, empty or whitespace-only input throws ArgumentNullException
 * carrying the given argument name.
 */
using System;

namespace Tormetro.ConnectServiceBus.Sdk.Enhancements
{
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
