/*
 * An exception for an object whose generated XML failed XSD validation. Its only constructor takes
 * the XML text and the validation errors, and ToString joins the message with the flattened
 * errors.
 */
using System;
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	[Serializable]
	public class XmlSerializationException : Exception
	{
		public string Xml { get; }
		public IEnumerable<XmlValidationError> XmlValidationErrors { get; }

		public XmlSerializationException(string xml, string message, IEnumerable<XmlValidationError> xmlValidationErrors) : base(message)
		{
			Xml = xml;
			XmlValidationErrors = xmlValidationErrors;
		}

		public override string ToString()
		{
			return $"{(string.IsNullOrWhiteSpace(Message) ? string.Empty : Message + " ")}" +
				   $"{XsdValidationHelper.FlattenErrorMessages(XmlValidationErrors)}";
		}
	}
}
