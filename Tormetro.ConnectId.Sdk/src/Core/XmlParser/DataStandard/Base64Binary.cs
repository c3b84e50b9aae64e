using System;
using System.IO;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// Binary content written as base64 text, with its MIME type in the xmime:contentType
    /// attribute.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class Base64Binary
    {
        [XmlAttribute(Namespace = "http://www.w3.org/2005/05/xmlmime")]
        public string contentType { get; set; }

        [XmlText(DataType = "base64Binary")]
        public byte[] Value { get; set; }

        protected Base64Binary()
        {

        }

        public Base64Binary(byte[] value, string contentType)
        {
            this.Value = value;
            this.contentType = contentType;
        }

        /// <summary>
        /// Reads the whole file at localPath as the content.
        /// </summary>
        public Base64Binary(string localPath, string contentType) : this(File.ReadAllBytes(localPath), contentType)
        {

        }
    }
}
