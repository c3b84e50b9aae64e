/*
 * Reads the optional Gender attribute of a person element as a raw string, with no check against a
 * list of allowed values.
 */
using System;
using System.Xml;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class GenderExtractor
    {
        public string Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // Empty and whitespace-only values also become null. Any other text, such as " M ", is
            // returned untrimmed.
            var genderXmlNode = personLocalNode.SelectSingleNode("@Gender");

            // Note: when this property is not provided, null is returned.

            return string.IsNullOrWhiteSpace(genderXmlNode?.Value) ? null : genderXmlNode.Value;
        }
    }
}
