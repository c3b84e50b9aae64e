/*
 * Parses a person XML string into a name array plus a person record. It loads the document and
 * checks the root element's name and its default namespace declaration. It then runs the
 * configured name extractors and fixed extractors for date of birth, gender and the four
 * registration kinds against the root. Failures leave as XmlException.
 */
using System;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class PersonDataExtractor
    {
        /// <summary>
        /// The only default namespace accepted on the root, besides declaring none at all.
        /// </summary>
        private const string TormetroNamespace = "http://tormetro.com/fc";
        private readonly IPersonNamesExtractor[] personNamesExtractors;

        public PersonDataExtractor()
            : this(CreateDefaultExtractors())
        {
        }

        /// <summary>
        /// Lets callers replace the name extractors; the array is used as given and run in its
        /// order.
        /// </summary>
        public PersonDataExtractor(IPersonNamesExtractor[] namesExtractors)
        {
            this.personNamesExtractors = namesExtractors;
        }

        /// <summary>
        /// Default order: attribute-based names first, then names from LocalPersonName children;
        /// this order carries into the resulting name array.
        /// </summary>
        private static IPersonNamesExtractor[] CreateDefaultExtractors()
        {
            return new IPersonNamesExtractor[]
            {
                new PersonNamesExtractor(),
                new LocalNames.LocalPersonNamesExtractor(),
            };
        }

        public virtual PersonData Extract(string xml)
        {
            try
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);

                var root = xmlDocument.DocumentElement;
                if (root == null)
                {
                    throw new XmlException(xmlDocument.OuterXml, "Malformed XML.");
                }

                // Name is the qualified name, so a prefixed root such as p:PersonLocal is rejected
                // even in the right namespace.
                if (!string.Equals(root.Name, "PersonLocal"))
                {
                    throw new XmlException(xmlDocument.OuterXml, "Expected root is PersonLocal, but found: " + root.Name);
                }

                // Reads the default namespace declaration, which is empty when the root declares
                // none; that case is allowed.
                var rootNamespace = root.GetAttribute("xmlns");

                if (!string.IsNullOrEmpty(rootNamespace) && !string.Equals(rootNamespace, TormetroNamespace))
                {
                    throw new XmlException(xmlDocument.OuterXml, $"Invalid namespace is being used. Either don't use a namespace at all or use {TormetroNamespace}");
                }

                var personLocalNode = root;

                var dateOfBirthExtractor = new DateOfBirthExtractor();
                var genderExtractor = new GenderExtractor();
                var playerRegistrationsExtractor = new PlayerRegistrationsExtractor();
                var matchOfficialRegistrationsExtractor = new MatchOfficialRegistrationsExtractor();
                var teamOfficialRegistrationsExtractor = new TeamOfficialRegistrationsExtractor();
                var organisationOfficialRegistrationsExtractor = new OrganisationOfficialRegistrationsExtractor();

                // ToArray forces the deferred name queries to run here, inside the try, so a
                // missing local surname throws at this point. Null names are dropped.
                var names = this.personNamesExtractors
                    .SelectMany(namesExtractor => namesExtractor.Extract(personLocalNode))
                    .Where(name => name != null)
                    .ToArray();

                // Initializers run top to bottom, so a missing or badly formatted date of birth
                // fails before any registration is read.
                var person = new PersonType
                {
                    DateOfBirth = dateOfBirthExtractor.Extract(personLocalNode),
                    Gender = genderExtractor.Extract(personLocalNode),
                    PlayerRegistrations = playerRegistrationsExtractor.Extract(personLocalNode),
                    MatchOfficialRegistrations = matchOfficialRegistrationsExtractor.Extract(personLocalNode),
                    TeamOfficialRegistrations = teamOfficialRegistrationsExtractor.Extract(personLocalNode),
                    OrganisationOfficialRegistrations = organisationOfficialRegistrationsExtractor.Extract(personLocalNode),
                };

                return new PersonData(names, person);
            }
            catch (XmlException)
            {
                // Exceptions already of this type pass through unchanged, so their specific
                // messages reach the caller.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a FormatException from the date, is wrapped using the
                // input XML, its message and the original exception.
                throw new XmlException(xml, ex.Message, ex);
            }
        }
    }
}
