/*
 * A StringWriter that reports UTF-8, so an XmlWriter built on it declares encoding="utf-8" instead
 * of the UTF-16 default.
 */
using System.Text;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
	public class Utf8StringWriter : System.IO.StringWriter
	{
		public override Encoding Encoding => Encoding.UTF8;
	}
}
