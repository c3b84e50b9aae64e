/*
 * Collects names from each LocalPersonName child of a person element. It yields one name per
 * child, plus a second one when a birth name is present, and both share the child's first name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.LocalNames
{
    public class LocalPersonNamesExtractor : IPersonNamesExtractor
    {
        public IEnumerable<PersonName> Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // local-name() matches the element whether or not it sits in a namespace; a plain name
            // test would miss it under a default xmlns.
            var localPersonNameNodes = personLocalNode.SelectNodes("*[local-name()='LocalPersonName']");

            if (localPersonNameNodes == null)
            {
                return Enumerable.Empty<PersonName>();
            }

            var personNames = new List<PersonName>();

            foreach (XmlNode localPersonNameNode in localPersonNameNodes)
            {
                // ExtractLastName throws for a child with no usable LastName, so one bad child
                // aborts the whole extraction.
                var extractor = new LocalPersonNameExtractor(localPersonNameNode);
                var firstName = extractor.ExtractFirstName();
                
                // The LastName is not optional.
                var lastName = extractor.ExtractLastName();

                var birthName = extractor.ExtractBirthName();

                // Register 'PersonName' instance for each name.
                personNames.Add(new PersonName(firstName, lastName));

                // Also register the birth name aside from the (family) last name.
                if (!string.IsNullOrWhiteSpace(birthName))
                {
                    // Example: FirstName "Ana", LastName "Lee", BirthName "Ray" yields (Ana, Lee)
                    // then (Ana, Ray); with no BirthName only (Ana, Lee).
                    personNames.Add(new PersonName(firstName, birthName));
                }
            }

            return personNames;
        }
    }
}
