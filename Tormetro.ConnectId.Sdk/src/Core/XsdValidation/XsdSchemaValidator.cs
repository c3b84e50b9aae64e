/*
 * Checks an XML string against scenarios.xsd in the directory that the resolver supplies, and
 * collects problems as XmlValidationError entries instead of throwing. It first requires the root
 * to have a prefix bound to the default namespace or some default namespace of its own. Then it
 * loads the schema and validates the document, recording each reported problem with its severity.
 * Parse errors from System.Xml.XmlException are caught and recorded, while other exceptions, such
 * as a missing schema file, propagate.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	public sealed class XsdSchemaValidator
	{
		private const string DefaultNamespace = "http://tormetro.com/fc";

		private string xsdPath;
		private readonly IDirectoryResolver xsdDirectoryResolver;

		public XsdSchemaValidator()
		{
			xsdDirectoryResolver = new XsdSchemasDirectoryResolver();
		}

		public XsdSchemaValidator(IDirectoryResolver xsdDirectoryResolver)
		{
			this.xsdDirectoryResolver = xsdDirectoryResolver;
		}

		public XmlValidationResult Validate(string xml)
		{
			var validationOutput = new List<XmlValidationError>();

			try
			{
				// The resolver is asked again on every call, and the path is kept for ToString;
				// the schema is also reloaded from disk on each call.
				xsdPath = Path.Combine(xsdDirectoryResolver.GetDirectory().FullName,"scenarios.xsd");
				var xmlDocument = XDocument.Parse(xml);
				var rootElement = xmlDocument.Root;

				if (string.IsNullOrWhiteSpace(rootElement?.GetPrefixOfNamespace((XNamespace)DefaultNamespace)))
				{
					if (string.IsNullOrWhiteSpace(rootElement?.GetDefaultNamespace().NamespaceName))
					{
						validationOutput.Add(new XmlValidationError($"[Error] Default namespace {DefaultNamespace} is missing."));
					}
				}

				var schema = XsdSchemaHelper.LoadSchemaFromFile(xsdPath);

				// The handler receives every warning and error instead of an exception, so all
				// problems in the document are gathered.
				xmlDocument.Validate(schema,
					(sender, args) => { validationOutput.Add(new XmlValidationError($"[{args.Severity}] {args.Message}")); });
			}
			catch (XmlException ex)
			{
				validationOutput.Add(new XmlValidationError(ex.Message));
			}

			// Any recorded entry, including a warning, makes the result a failure.
			return !validationOutput.Any() ? XmlValidationResult.Success() : XmlValidationResult.Failure(validationOutput);
		}

		public override string ToString()
		{
			return xsdPath;
		}
	}
}
