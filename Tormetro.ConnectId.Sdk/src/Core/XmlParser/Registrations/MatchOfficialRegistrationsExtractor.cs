/*
 * Turns each MatchOfficialRegistration child of a person element into a registration. It checks
 * the role against a fixed list and reads discipline, organisation id and status through
 * RegistrationExtractor. One invalid child aborts the whole list with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

#pragma warning disable SA1600 // Elements should be documented
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations
{
    public class MatchOfficialRegistrationsExtractor
    {
        public IList<MatchOfficialRegistrationType> Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // local-name() accepts the child element in any namespace; a person with no such
            // children gets an empty list.
            var registrationNodes = personLocalNode.SelectNodes("*[local-name()='MatchOfficialRegistration']");

            if (registrationNodes == null)
            {
                return Enumerable.Empty<MatchOfficialRegistrationType>().ToList();
            }

            var registrations = new List<MatchOfficialRegistrationType>();

            foreach (XmlNode registrationNode in registrationNodes)
            {
                var extractor = new RegistrationExtractor(registrationNode);

                // Property initializers run in order, so if both role and status are bad, the role
                // error is the one reported. Role matching is exact and case-sensitive: "VAR"
                // passes, while "var" or a missing role throws.
                registrations.Add(
                    new MatchOfficialRegistrationType
                    {
                        MatchOfficialRole = extractor.Extract("MatchOfficialRole", new[] { "Referee", "RefereeAssistant", "Observer", "Delegate", "Other", "VAR", "AVAR" }),
                        Discipline = extractor.ExtractDiscipline(),
                        OrganisationTORMETROId = extractor.ExtractOrganisationTormetroId(),
                        Status = extractor.ExtractStatus(),
                    });
            }

            return registrations;
        }
    }
}
