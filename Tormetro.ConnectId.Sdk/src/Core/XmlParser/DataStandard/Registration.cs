/*
 * Holds the fields that every registration kind shares: the person and organisation identifiers,
 * the status and the validity dates. It also provides the id checks that all the subclasses use.
 * Both dates are cut down to their date part, and the optional end date goes through a surrogate
 * attribute that is left out when it is null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// The XmlInclude entries let XmlSerializer accept these four subclasses where Registration is
    /// the declared type.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(PlayerRegistration))]
    [XmlInclude(typeof(OrganisationOfficialRegistration))]
    [XmlInclude(typeof(TeamOfficialRegistration))]
    [XmlInclude(typeof(MatchOfficialRegistration))]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class Registration : IValidatable
    {
        private DateTime registrationValidFrom;
        private DateTime? registrationValidTo;

        /// <summary>
        /// Null means open-ended. The setter keeps only the date part, so 2025-06-30 18:00 is
        /// stored as 2025-06-30 00:00.
        /// </summary>
        [XmlIgnore]
        public DateTime? RegistrationValidTo
        {
            get
            {
                return registrationValidTo;
            }

            set
            {
                registrationValidTo = value?.Date;
            }
        }

        [XmlAttribute]
        public string PersonTORMETROId { get; set; }
        [XmlAttribute]
        public Status Status { get; set; }
        [XmlAttribute]
        public string OrganisationTORMETROId { get; set; }
        [XmlAttribute(DataType = "date")]
        public DateTime RegistrationValidFrom
        {
            get
            {
                return registrationValidFrom;
            }

            set
            {
                registrationValidFrom = value.Date;
            }
        }

        /// <summary>
        /// Writes RegistrationValidTo under its own attribute name as a "date" value.
        /// </summary>
        [XmlAttribute("RegistrationValidTo", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime RegistrationValidToSerialized
        {
            // DateTime.MinValue is never written, because ShouldSerialize below leaves the
            // attribute out when the end date is null.
            get { return RegistrationValidTo ?? DateTime.MinValue; }
            set { RegistrationValidTo = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeRegistrationValidToSerialized()
        {
            return RegistrationValidTo != null;
        }


        /// <summary>
        /// Protected so that the subclasses' private parameterless constructors can chain to it.
        /// </summary>
        protected Registration()
        {

        }
        public Registration(
            string personTormetroId,
            Status status,
            string organisationTormetroId,
            DateTime registrationValidFrom
            )
        {
            this.PersonTORMETROId = personTormetroId;
            this.Status = status;
            this.OrganisationTORMETROId = organisationTormetroId;
            this.RegistrationValidFrom = registrationValidFrom;
        }

        public override string ToString()
        {
            return PersonTORMETROId + " " + OrganisationTORMETROId + " " + Status;
        }

        /// <summary>
        /// This method is not virtual, so subclass fields such as Level or TeamOfficialRole are not
        /// checked. Only the two identifiers are required, and RegistrationValidFrom is never
        /// checked.
        /// </summary>
        public void ValidateInternal()
        {
            if (PersonTORMETROId == null)
            {
                throw new ArgumentNullException(nameof(PersonTORMETROId));
            }
            if (OrganisationTORMETROId == null)
            {
                throw new ArgumentNullException(nameof(OrganisationTORMETROId));
            }
        }
    }
}
