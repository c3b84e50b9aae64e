/*
 * Loads one XSD file into an XmlSchemaSet and throws FileNotFoundException naming the path when
 * the file is missing. The XmlUrlResolver resolves includes and imports relative to the file.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	internal static class XsdSchemaHelper
	{
		public static XmlSchemaSet LoadSchemaFromFile(string xsdFilePath)
		{
			if (!File.Exists(xsdFilePath))
			{
				throw new FileNotFoundException("Could not find xsd schema file '" + xsdFilePath + "'");
			}

			XmlSchemaSet schema = new XmlSchemaSet
			{
				XmlResolver = new XmlUrlResolver()
			};

			// A null target namespace makes the set use the namespace declared inside the schema
			// itself.
			schema.Add(null, xsdFilePath);

			return schema;
		}
	}
}
