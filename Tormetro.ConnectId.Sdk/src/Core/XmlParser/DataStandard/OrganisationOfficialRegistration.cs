/*
 * Maps an organisation official's registration to XML. It passes the four common values to the
 * Registration base constructor and keeps the role as an XML attribute.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// Registration of an organisation official. It adds only the role to the common registration
    /// attributes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class OrganisationOfficialRegistration : Registration
    {
        [XmlAttribute]
        public OrganisationOfficialRole OrganisationOfficialRole { get; set; }

        /// <summary>
        /// Because this constructor is private, callers outside the class must supply all five
        /// values. An instance made here leaves the role at its enum's zero value.
        /// </summary>
        private OrganisationOfficialRegistration()
        {

        }

        public OrganisationOfficialRegistration(
            string personTormetroId,
            Status status,
            string organisationTormetroId,
            DateTime registrationValidFrom,
            OrganisationOfficialRole organisationOfficialRole
            ) : base(
                personTormetroId,
                status,
                organisationTormetroId,
                registrationValidFrom
                )
        {
            this.OrganisationOfficialRole = organisationOfficialRole;
        }
    }
}
