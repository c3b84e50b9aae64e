/*
 * An exception whose message puts the whole XML text before the caller's message. For example, xml
 * "<a/>" with message "bad" gives "Error while parsing xml: <a/>. bad".
 */
using System;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    [Serializable]
	public class XmlException : Exception
	{
		public XmlException(string xml, string message) : 
			base(AppendXmlToMessage(xml, message))
		{
		}

		public XmlException(string xml,string message, Exception innerException) :
			base(AppendXmlToMessage(xml, message), innerException)
		{
		}

		static string AppendXmlToMessage(string xml,string message)
		{
			return "Error while parsing xml: " + xml + ". " + message;
		}
	}
}
