using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// Embedded document, such as a certificate or a contract. The content type defaults to
    /// application/pdf when it is not given.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class DocumentEmbedded : Base64Binary
    {
        private DocumentEmbedded()
        {

        }

        public DocumentEmbedded(byte[] value, string contentType = "application/pdf") : base(value, contentType)
        {

        }

        public DocumentEmbedded(string localPath, string contentType = "application/pdf") : base(localPath, contentType)
        {

        }
    }
}
