using System;
using System.Xml;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.LocalNames
{
    /// <summary>
    /// Reads attributes from one LocalPersonName element; every attribute except LastName is
    /// optional.
    /// </summary>
    public class LocalPersonNameExtractor
    {
        private readonly XmlNode localPersonNameNode;

        public LocalPersonNameExtractor(XmlNode localPersonNameNode)
        {
            if (localPersonNameNode == null)
            {
                throw new ArgumentNullException(nameof(localPersonNameNode));
            }

            this.localPersonNameNode = localPersonNameNode;
        }

        /// <summary>
        /// Returns null when the attribute is absent.
        /// </summary>
        public string Extract(string name) => this.localPersonNameNode.SelectSingleNode("@" + name)?.Value;

        public string ExtractFirstName() => this.Extract("FirstName");

        /// <summary>
        /// Only LastName is enforced here; a blank value throws instead of yielding an empty name.
        /// </summary>
        public string ExtractLastName() {
            var name = this.Extract("LastName");
            if (string.IsNullOrWhiteSpace(name))
            {
                // We throw an exception instead of falling back to an empty string because when an error occurs within the SDK, we need to know about this "smell".
                throw new XmlException(this.localPersonNameNode.OuterXml, "Null or empty `Last Name`.");
            }
            return name;

        }

        public string ExtractBirthName() => this.Extract("BirthName");
    }
}
