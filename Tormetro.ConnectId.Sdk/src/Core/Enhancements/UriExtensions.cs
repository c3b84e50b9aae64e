/*
 * Throws ArgumentNullException naming the argument when a Uri is null; any non-null Uri passes,
 * relative ones included.
 */
namespace Tormetro.ConnectId.Sdk.Core.Enhancements
{
    using System;

    public static class UriExtensions
    {
        public static void EnsureNotEmpty(this Uri input, string argumentName)
        {
            if (input == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }
}
