/*
 * Adds a team official role and a discipline to the shared Registration fields. The constructor
 * passes the identifiers, status and start date to the base class and sets the two extra
 * attributes itself.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class TeamOfficialRegistration : Registration
    {
        [XmlAttribute]
        public TeamOfficialRole TeamOfficialRole { get; set; }

        [XmlAttribute]
        public Discipline Discipline { get; set; }

        private TeamOfficialRegistration()
        {

        }

        /// <summary>
        /// RegistrationValidTo stays null, so no end date is written until one is set.
        /// </summary>
        public TeamOfficialRegistration(
            string personTormetroId,
            Status status,
            string organisationTormetroId,
            DateTime registrationValidFrom,
            TeamOfficialRole teamOfficialRole,
            Discipline discipline
            ) : base(
                personTormetroId,
                status,
                organisationTormetroId,
                registrationValidFrom
                )
        {
            this.TeamOfficialRole = teamOfficialRole;
            this.Discipline = discipline;
        }
    }
}
