/*
 * Treats two PersonName values as equal when their first and last names match ordinally. The hash
 * is the XOR of both name hashes, or 0 when either name part is null.
 */
using System.Collections.Generic;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class PersonNameComparer : IEqualityComparer<PersonName>
    {
        public bool Equals(PersonName x, PersonName y)
        {
            return string.Equals(x.FirstName, y.FirstName) && string.Equals(x.LastName, y.LastName);
        }

        public int GetHashCode(PersonName obj)
        {
            if (obj?.FirstName == null || obj.LastName == null)
            {
                return 0;
            }

            // XOR is order-independent, so "Ann"/"Lee" and "Lee"/"Ann" get the same hash even
            // though Equals says they differ.
            return obj.FirstName.GetHashCode() ^ obj.LastName.GetHashCode();
        }
    }
}
