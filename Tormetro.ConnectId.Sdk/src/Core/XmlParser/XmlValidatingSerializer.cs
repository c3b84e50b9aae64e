/*
 * A generic XML serializer for T that checks documents against the XSD schema. Serialize writes
 * the object with fixed namespace prefixes and then validates the result. Deserialize validates
 * the input first and then turns it into an object. A failed XSD check throws
 * XmlSerializationException or XmlDeserializationException carrying the validation errors, and
 * failures inside XmlSerializer or the required-property check are wrapped in
 * XmlDeserializationException. The schema validator is chosen once, in the constructor.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
	public class XmlValidatingSerializer<T> : ITypedXmlSerializer<T>
	{
		private readonly XsdSchemaValidator xsdSchemaValidator;
		/// <summary>
		/// Built once per serializer instance for type T and reused for every call in both
		/// directions.
		/// </summary>
		private readonly XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

		public XmlValidatingSerializer(IDirectoryResolver xsdDirectoryResolver = null)
		{
			if (xsdDirectoryResolver == null)
			{
				xsdSchemaValidator = new XsdSchemaValidator();
			}
			else
			{
				xsdSchemaValidator = new XsdSchemaValidator(xsdDirectoryResolver);
			}
		}

		public virtual string Serialize(T objectToSerialize)
		{
			var xml = GetXmlFromObject(objectToSerialize);
			// The message, including objectToSerialize.ToString(), is built only when validation
			// fails; on success the XML is returned unchanged.
			ValidateAgainstXsd(xml, validationErrors => { throw new XmlSerializationException(xml, $"{typeof(T)} to XML serialization failed for object {objectToSerialize.ToString()}", validationErrors); });
			return xml;
		}

		public virtual T Deserialize(string xml)
		{
			ValidateAgainstXsd(xml, validationErrors => { throw new XmlDeserializationException(xml, $"XML to {typeof(T)} deserialization failed.", validationErrors); });
		    return GetObjectFromXml(xml);
		}

		protected T GetObjectFromXml(string xml)
		{
			using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
			{
				try
				{
					var deserializedObject = (T)xmlSerializer.Deserialize(memoryStream);
					ValidateRequiredProperties(deserializedObject);
					return deserializedObject;
				}
				catch (System.Exception ex)
				{
					// This catches everything raised in the try block, including errors from
					// ValidateInternal, and keeps the original exception as the inner one.
					throw new XmlDeserializationException(xml, $"XML to {typeof(T)} deserialization failed.", ex);
				}
			}
		}

		/// <summary>
		/// The validator gathers its failures into a result instead of throwing, so the caller's
		/// errorAction decides which exception to throw.
		/// </summary>
		void ValidateAgainstXsd(string xml, System.Action<System.Collections.Generic.IEnumerable<XmlValidationError>> errorAction)
		{
			var xsdValidationResult = xsdSchemaValidator.Validate(xml);
			if (!xsdValidationResult.IsValid)
				errorAction(xsdValidationResult.ValidationFailures);
		}

		static void ValidateRequiredProperties(T deserializedObject)
		{
			// Only types that implement IValidatable get this extra check; all other objects are
			// returned as they were deserialized.
			if (deserializedObject is IValidatable validatableObject)
				validatableObject.ValidateInternal();
		}

		string GetXmlFromObject(T objectToRetrieveXml)
		{
			using (var writer = new Utf8StringWriter())
			using (var xmlWriter = XmlWriter.Create(writer))
			{
				var ns = GetNamespaces();
				xmlSerializer.Serialize(xmlWriter, objectToRetrieveXml, ns);
				return writer.ToString();
			}
		}

		static XmlSerializerNamespaces GetNamespaces()
		{
			var ns = new XmlSerializerNamespaces();
			// Declaring these prefixes up front makes the output use xsi, xsd and xmime instead of
			// prefixes generated by the serializer.
			ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			ns.Add("xsd", "http://www.w3.org/2001/XMLSchema");
			ns.Add("xmime", "http://www.w3.org/2005/05/xmlmime");
			return ns;
		}
	}
}
