/*
 * Reads the optional international first and last name attributes of a person element into one
 * name.
 */
using System;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class InternationalNameExtractor : IPersonNameExtractor
    {
        public PersonName Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            var internationalFirstName = personLocalNode.SelectSingleNode("@InternationalFirstName")?.Value;
            var internationalLastName = personLocalNode.SelectSingleNode("@InternationalLastName")?.Value;

            // There are three outcomes. If neither attribute is set, it returns null. If only a
            // first name is set, it throws, since a name needs a surname. If a last name is set,
            // it returns a name whose first name may be null. Whitespace-only values count as
            // missing.
            if (string.IsNullOrWhiteSpace(internationalLastName))
            {
                if (string.IsNullOrWhiteSpace(internationalFirstName))
                {
                    return null; // InternationalName is optional
                }
                else
                {
                    throw new XmlException(personLocalNode.OuterXml, "First name was found, while the last name was not.");
                }
            }

            return new PersonName(
                firstName: internationalFirstName,
                lastName: internationalLastName);
        }
    }
}
