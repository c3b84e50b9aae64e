/*
 * Reads the mandatory DateOfBirth attribute of a person element and turns it into a date at UTC
 * midnight.
 */
using System;
using System.Globalization;
using System.Xml;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class DateOfBirthExtractor
    {
        public DateTime Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // A missing attribute is an error here, unlike the optional name and gender
            // attributes.
            var dateOfBirthXmlNode = personLocalNode.SelectSingleNode("@DateOfBirth");

            if (dateOfBirthXmlNode == null)
            {
                throw new XmlException(personLocalNode.OuterXml, "The required parameter is missing: DateOfBirth.");
            }

            // Only a four-digit year with two-digit month and day parses: "1990-05-03" gives 3 May
            // 1990, while "1990-5-3" makes ParseExact throw a FormatException.
            var dateOfBirth = DateTime.ParseExact(dateOfBirthXmlNode.Value, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);

            // Explicitly declares the DateTime as UTC, instead of "Unspecified".
            return new DateTime(dateOfBirth.Year, dateOfBirth.Month, dateOfBirth.Day, 0, 0, 0, DateTimeKind.Utc);
        }
    }
}
