/*
 * Combines the three attribute-based name extractors into one sequence of names for a person
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public class PersonNamesExtractor : IPersonNamesExtractor
    {
        private readonly IPersonNameExtractor[] personNameExtractors;

        public PersonNamesExtractor()
        {
            // This order sets the order of the names produced: local, international, then birth.
            this.personNameExtractors = new IPersonNameExtractor[]
            {
                new LocalNameExtractor(),
                new InternationalNameExtractor(),
                new BirthNameExtractor(),
            };
        }

        public IEnumerable<PersonName> Extract(XmlNode personLocalNode)
        {
            // The query is deferred, so nothing is read and nothing throws until the caller
            // enumerates it. The Where drops the optional names that came back null.
            return this.personNameExtractors
                .Select(namesExtractor => namesExtractor.Extract(personLocalNode))
                .Where(name => name != null);
        }
    }
}
