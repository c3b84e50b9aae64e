/*
 * Turns each TeamOfficialRegistration child of a person element into a registration with role,
 * discipline, organisation id and status, read via RegistrationExtractor. The first invalid child
 * stops the whole list with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

#pragma warning disable SA1600 // Elements should be documented
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations
{
    public class TeamOfficialRegistrationsExtractor
    {
        public IList<TeamOfficialRegistrationType> Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // local-name() accepts the child element in any namespace; a person without such
            // children gets an empty list.
            var registrationNodes = personLocalNode.SelectNodes("*[local-name()='TeamOfficialRegistration']");

            if (registrationNodes == null)
            {
                return Enumerable.Empty<TeamOfficialRegistrationType>().ToList();
            }

            var registrations = new List<TeamOfficialRegistrationType>();

            foreach (XmlNode registrationNode in registrationNodes)
            {
                var extractor = new RegistrationExtractor(registrationNode);

                // Initializers run in order, so a bad role is reported before a bad discipline, id
                // or status. The role must match exactly: "Coach" passes, while "coach" or an
                // absent attribute throws.
                registrations.Add(
                    new TeamOfficialRegistrationType
                    {
                        TeamOfficialRole = extractor.Extract("TeamOfficialRole", new[] { "AssistantCoach", "Coach", "GoalkeeperCoach", "PhysicalTrainer", "Physiotherapist", "TeamDoctor", "Other" }),
                        Discipline = extractor.ExtractDiscipline(),
                        OrganisationTORMETROId = extractor.ExtractOrganisationTormetroId(),
                        Status = extractor.ExtractStatus(),
                    });
            }

            return registrations;
        }
    }
}
