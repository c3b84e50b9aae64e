/*
 * Guards a Uri argument by throwing ArgumentNullException with the given name when it is null; the
 * Uri itself is not checked further.
 */
using System;

namespace Tormetro.ConnectServiceBus.Sdk.Enhancements
{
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
