/*
 * Adds player-specific attributes to a Registration: level, discipline, nature of registration and
 * an optional club training category. The constructor passes the shared fields to Registration.
 * Because ClubTrainingCategory is nullable, it uses the same surrogate and ShouldSerialize pattern
 * as the other optional attributes, so a null category writes no attribute.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class PlayerRegistration : Registration
    {
        [XmlAttribute]
        public RegistrationLevel Level { get; set; }

        [XmlAttribute]
        public Discipline Discipline { get; set; }

        [XmlAttribute]
        public PlayerRegistrationNature RegistrationNature { get; set; }

        /// <summary>
        /// Null means no category. The constructor never sets it, so a new registration has no
        /// category until one is assigned.
        /// </summary>
        [XmlIgnore]
        public ClubTrainingCategory? ClubTrainingCategory { get; set; }

        /// <summary>
        /// The surrogate that XmlSerializer reads and writes under the attribute name
        /// "ClubTrainingCategory".
        /// </summary>
        [XmlAttribute("ClubTrainingCategory")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClubTrainingCategory ClubTrainingCategorySerialized
        {
            // Category4 only fills the non-nullable getter. ShouldSerialize below stops it from
            // being written when the category is null.
            get { return ClubTrainingCategory ?? global::Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard.ClubTrainingCategory.Category4; }
            set { ClubTrainingCategory = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeClubTrainingCategorySerialized()
        {
            return ClubTrainingCategory != null;
        }

        private PlayerRegistration()
        {

        }

        /// <summary>
        /// Level, Discipline and RegistrationNature are required here. ClubTrainingCategory and
        /// RegistrationValidTo stay null.
        /// </summary>
        public PlayerRegistration(
            string personTormetroId,
            Status status,
            string organisationTormetroId,
            DateTime registrationValidFrom,
            RegistrationLevel level,
            Discipline discipline,
            PlayerRegistrationNature registrationNature
            ) : base(
                personTormetroId,
                status,
                organisationTormetroId,
                registrationValidFrom
                )
        {
            this.Level = level;
            this.Discipline = discipline;
            this.RegistrationNature = registrationNature;
        }
    }
}
