/*
 * Maps a match official's registration to XML. The base Registration keeps the person, status,
 * organisation and start date. This type writes its two extra values as XML attributes in the same
 * namespace as the other data-standard types.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// Registration of a match official. It adds the role and the discipline to the common
    /// registration attributes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class MatchOfficialRegistration : Registration
    {
        [XmlAttribute]
        public MatchOfficialRole MatchOfficialRole { get; set; }

        [XmlAttribute]
        public Discipline Discipline { get; set; }

        /// <summary>
        /// Because this constructor is private, code outside the class must use the full
        /// constructor. An instance made here leaves Discipline at its zero value, Football.
        /// </summary>
        private MatchOfficialRegistration()
        {

        }

        public MatchOfficialRegistration(
            string personTormetroId,
            Status status,
            string organisationTormetroId,
            DateTime registrationValidFrom,
            MatchOfficialRole matchOfficialRole,
            Discipline discipline
            ) : base(
                personTormetroId,
                status,
                organisationTormetroId,
                registrationValidFrom
                )
        {
            this.MatchOfficialRole = matchOfficialRole;
            this.Discipline = discipline;
        }
    }
}
