/*
 * An exception for XML that could not become an object. It holds the XML text and, when raised by
 * XSD validation, the list of validation errors.
 */
using System;
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	[Serializable]
	public class XmlDeserializationException : Exception
	{
		public IEnumerable<XmlValidationError> XmlValidationErrors { get; }

		public string Xml { get; }

		public XmlDeserializationException(string Xml,string message) : base(message)
		{
			this.Xml = Xml;
		}

		public XmlDeserializationException(string Xml, string message, Exception innerException) : base(message, innerException)
		{
			this.Xml = Xml;
		}

		public XmlDeserializationException(string Xml, string message, IEnumerable<XmlValidationError> xmlValidationErrors) : base(message)
		{
			XmlValidationErrors = xmlValidationErrors;
			this.Xml = Xml;
		}

		public override string ToString()
		{
			// Returns only the message and the flattened errors, with no stack trace or inner
			// exception. For example, message "failed." with errors "a" and "b" gives "failed. a,
			// b". With no error list, the trailing space remains.
			return $"{(string.IsNullOrWhiteSpace(Message)? string.Empty : Message + " ")}"+ $"{XsdValidationHelper.FlattenErrorMessages(XmlValidationErrors)}";
		}
	}
}
