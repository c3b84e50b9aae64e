/*
 * Creates a new correlation ID as a random GUID in string form.
 */
using System;

namespace Tormetro.ConnectId.Sdk
{
    internal static class CorrelationId
    {
        public static string Create()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
