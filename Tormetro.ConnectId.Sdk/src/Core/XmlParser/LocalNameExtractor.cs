/*
 * Reads the local name of a person element, where the surname is required and the first name is
 * optional.
 */
using System;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class LocalNameExtractor : IPersonNameExtractor
    {
        public PersonName Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            var localFirstName = personLocalNode.SelectSingleNode("@LocalFirstName")?.Value;
            var localLastName = personLocalNode.SelectSingleNode("@LocalLastName")?.Value;

            // A missing, empty or whitespace-only LocalLastName throws. So unlike the birth and
            // international extractors this one never returns null, and PersonNamesExtractor fails
            // when enumerated without a local surname.
            if (string.IsNullOrWhiteSpace(localLastName))
            {
                throw new XmlException(personLocalNode.OuterXml, "The required parameter is missing: LocalLastName.");
            }

            return new PersonName(
                firstName: localFirstName,
                lastName: localLastName);
        }
    }
}
