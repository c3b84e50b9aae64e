/*
 * A PersonLocal serializer built on the validating base. Serialize uses the base path, which
 * checks the XSD, but Deserialize calls GetObjectFromXml directly, so incoming XML gets only the
 * required-property check.
 */
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
	public class PersonLocalXmlSerializer : XmlValidatingSerializer<PersonLocal>
	{
		public PersonLocalXmlSerializer() : base()
		{
		}

		public PersonLocalXmlSerializer(IDirectoryResolver xsdDirectoryResolver) : base(xsdDirectoryResolver)
		{
		}

		public override string Serialize(PersonLocal person) => base.Serialize(person);
		public override PersonLocal Deserialize(string xml) => GetObjectFromXml(xml);
	}
}
