/*
 * Turns each PlayerRegistration child of a person element into a player registration. It reads
 * level, discipline, organisation id, status and an optional registration nature. The level is
 * lowercase in the XML and is title-cased for the API model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

#pragma warning disable SA1600 // Elements should be documented
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations
{
    public class PlayerRegistrationsExtractor
    {
        public IList<PlayerRegistrationType> Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // local-name() accepts the child element in any namespace; no matching children give
            // an empty list.
            var registrationNodes = personLocalNode.SelectNodes("*[local-name()='PlayerRegistration']");

            if (registrationNodes == null)
            {
                return Enumerable.Empty<PlayerRegistrationType>().ToList();
            }

            var registrations = new List<PlayerRegistrationType>();

            foreach (XmlNode registrationNode in registrationNodes)
            {
                var extractor = new RegistrationExtractor(registrationNode);

                // Level must be exactly "pro" or "amateur", so "Pro" in the XML throws; the
                // accepted "pro" is then stored as "Pro". RegistrationNature is the only field
                // here that may be absent, and then it is null.
                registrations.Add(
                    new PlayerRegistrationType
                    {
                        Level = AdaptRegistrationLevel(extractor.Extract("Level", new[] { "pro", "amateur" })),
                        Discipline = extractor.ExtractDiscipline(),
                        OrganisationTORMETROId = extractor.ExtractOrganisationTormetroId(),
                        Status = extractor.ExtractStatus(),
                        RegistrationNature = extractor.ExtractRegistrationNature(),
                    });
            }

            return registrations;
        }

        /// <summary>
        /// Title-cases using invariant culture rules, e.g. "amateur" to "Amateur". Null or blank
        /// input is returned as it came, though the allowed-value check above never passes such a
        /// value in.
        /// </summary>
        private static string AdaptRegistrationLevel(string xmlExtractedValue)
        {
            // The extracted lowercase value is converted to title-case.
            if (string.IsNullOrWhiteSpace(xmlExtractedValue))
            {
                return xmlExtractedValue;
            }

            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(xmlExtractedValue);
        }
    }
}
