/*
 * Builds an optional name from a person element's birth-name attributes, pairing the local first
 * name with the birth name as the surname.
 */
using System;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class BirthNameExtractor : IPersonNameExtractor
    {
        public PersonName Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            var localFirstName = personLocalNode.SelectSingleNode("@LocalFirstName")?.Value;
            var localBirthName = personLocalNode.SelectSingleNode("@LocalBirthName")?.Value;

            // A missing, empty or whitespace-only birth name means no name. LocalFirstName is not
            // checked, so it may be null in a returned name.
            if (string.IsNullOrWhiteSpace(localBirthName))
            {
                return null; // BirthName is optional
            }

            return new PersonName(
                firstName: localFirstName,
                lastName: localBirthName);
        }
    }
}
