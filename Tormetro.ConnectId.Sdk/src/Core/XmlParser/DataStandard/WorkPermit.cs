using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// Work permit data; HasWorkPermit is always written, even when it is false.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class WorkPermit
    {
        [XmlElement("WorkPermitDocument", typeof(DocumentEmbedded), Order = 0)]
        public DocumentEmbedded WorkPermitDocument { get; set; }

        [XmlAttribute]
        public bool HasWorkPermit { get; set; }
    }
}
