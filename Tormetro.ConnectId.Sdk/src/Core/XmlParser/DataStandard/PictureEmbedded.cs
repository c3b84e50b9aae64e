/*
 * Gives Base64Binary the XML type name PictureEmbedded. Both public constructors pass either raw
 * bytes or a local path to the base class, together with a content type that defaults to
 * "image/jpeg".
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class PictureEmbedded : Base64Binary
    {
        private PictureEmbedded()
        {

        }

        public PictureEmbedded(byte[] value, string contentType = "image/jpeg") : base(value, contentType)
        {

        }

        public PictureEmbedded(string localPath, string contentType = "image/jpeg") : base(localPath, contentType)
        {

        }
    }
}
