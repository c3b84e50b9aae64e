/*
 * Turns each OrganisationOfficialRegistration child of a person element into a registration with
 * role, organisation id and status. Unlike the match and team official extractors, it reads no
 * discipline. One invalid child aborts the whole list with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

#pragma warning disable SA1600 // Elements should be documented
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Registrations
{
    public class OrganisationOfficialRegistrationsExtractor
    {
        public IList<OrganisationOfficialRegistrationType> Extract(XmlNode personLocalNode)
        {
            if (personLocalNode == null)
            {
                throw new ArgumentNullException(nameof(personLocalNode));
            }

            // local-name() accepts the child element in any namespace; no matching children give
            // an empty list.
            var registrationNodes = personLocalNode.SelectNodes("*[local-name()='OrganisationOfficialRegistration']");

            if (registrationNodes == null)
            {
                return Enumerable.Empty<OrganisationOfficialRegistrationType>().ToList();
            }

            var registrations = new List<OrganisationOfficialRegistrationType>();

            foreach (XmlNode registrationNode in registrationNodes)
            {
                var extractor = new RegistrationExtractor(registrationNode);

                // Initializers run in order, so a role error is reported before an id or status
                // error. The role must match exactly: "VicePresident" passes, while "Vice
                // President" or an absent attribute throws.
                registrations.Add(
                    new OrganisationOfficialRegistrationType
                    {
                        OrganisationOfficialRole = extractor.Extract("OrganisationOfficialRole", new[] { "President", "VicePresident", "GeneralSecretary", "BoardMember", "BoardChairman", "MediaOfficer", "SportsDirector", "TechnicalDirector", "Owner", "Other" }),
                        OrganisationTORMETROId = extractor.ExtractOrganisationTormetroId(),
                        Status = extractor.ExtractStatus(),
                    });
            }

            return registrations;
        }
    }
}
