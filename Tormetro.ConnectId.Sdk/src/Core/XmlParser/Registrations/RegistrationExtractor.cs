/*
 * Wraps one registration element and reads its attributes. Each attribute is checked against a
 * fixed set of allowed values, or, for the organisation id, must be non-blank. Any violation
 * throws an XmlException built from the element's XML.
 */
using System;
using System.Linq;
using System.Xml;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations
{
    public class RegistrationExtractor
    {
        private readonly XmlNode registrationNode;

        public RegistrationExtractor(XmlNode registrationNode)
        {
            if (registrationNode == null)
            {
                throw new ArgumentNullException(nameof(registrationNode));
            }

            this.registrationNode = registrationNode;
        }

        /// <summary>
        /// An absent attribute reads as null, which passes only when the allowed list itself
        /// contains null.
        /// </summary>
        public string Extract(string name, string[] allowedValues)
        {
            var value = this.registrationNode.SelectSingleNode("@" + name)?.Value;

            // Comparison is exact and case-sensitive, with no trimming: " active" and "Active" are
            // both rejected.
            if (!allowedValues.Contains(value))
            {
                var allValues = string.Join(", ", allowedValues);
                throw new XmlException(this.registrationNode.OuterXml, $"Expected '{name}' value to be one of [{allValues}], but was '{value}'");
            }

            return value;
        }

        public string ExtractOrganisationTormetroId()
        {
            var orgTormetroId = this.registrationNode.SelectSingleNode("@OrganisationTORMETROId")?.Value;

            if (string.IsNullOrWhiteSpace(orgTormetroId))
            {
                throw new XmlException(this.registrationNode.OuterXml, "Null or empty TORMETRO Organisation ID.");
            }

            return orgTormetroId;
        }

        public string ExtractStatus() => Extract("Status", new[] { "active", "inactive", "pending" });

        public string ExtractDiscipline() => Extract("Discipline", new[] { "Football", "Futsal", "BeachSoccer" });

        /// <summary>
        /// Listing null and the empty string lets the attribute be absent or empty. The value is
        /// returned as found: an absent attribute gives null and an empty one gives an empty
        /// string.
        /// </summary>
        public string ExtractRegistrationNature() => Extract("RegistrationNature", new[] { "Registration", "Loan", string.Empty, null });
    }
}
