using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("PersonLocal", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class PersonLocal : IValidatable
    {
        /// <summary>
        /// Backing field for DateOfBirth, which always holds a midnight value because the setter
        /// strips the time.
        /// </summary>
        private DateTime dateOfBirth;
        [XmlAttribute]
        public string LocalLastName { get; set; }
        [XmlAttribute]
        public Gender Gender { get; set; }
        [XmlAttribute]
        public ISO3166CountryCode Nationality { get; set; }
        /// <summary>
        /// The "date" data type writes only the calendar day, and the setter matches it: assigning
        /// 1990-05-04 15:30 stores 1990-05-04 00:00.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DateOfBirth
        {
            get { return dateOfBirth; }
            set { dateOfBirth = value.Date; }
        }

        [XmlAttribute]
        public ISO316613CountryCode CountryOfBirth { get; set; }
        [XmlAttribute]
        public string PlaceOfBirth { get; set; }
        [XmlAttribute]
        public ISO6392LanguageCode LocalLanguage { get; set; }
        [XmlAttribute]
        public ISO3166CountryCode LocalCountry { get; set; }
        [XmlAttribute]
        public string LocalFirstName { get; set; }
        [XmlAttribute]
        public string LocalBirthName { get; set; }
        [XmlElement(Order = 0)]
        public Photo Photo { get; set; }
        [XmlAttribute]
        public string PersonTORMETROId { get; set; }
        [XmlAttribute]
        public string InternationalFirstName { get; set; }
        [XmlAttribute]
        public string InternationalLastName { get; set; }
        [XmlAttribute]
        public string RegionOfBirth { get; set; }
        [XmlAttribute]
        public string LocalSystemMAId { get; set; }

        /// <summary>
        /// This is the property callers use; null means there is no second nationality.
        /// XmlSerializer cannot write a nullable value as an attribute, so the surrogate below
        /// stands in for it.
        /// </summary>
        [XmlIgnore]
        public ISO3166CountryCode? SecondNationality { get; set; }

        /// <summary>
        /// This surrogate is what XmlSerializer actually reads and writes under the attribute name
        /// "SecondNationality". It is hidden from designers and IntelliSense.
        /// </summary>
        [XmlAttribute("SecondNationality")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ISO3166CountryCode SecondNationalitySerialized
        {
            // XX is only a placeholder for the getter. ShouldSerialize below stops it from being
            // written when the value is null. When reading, an attribute that is present sets the
            // property to a non-null value, even when that value is XX.
            get { return SecondNationality ?? ISO3166CountryCode.XX; }
            set { SecondNationality = value; }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name to decide whether to write
        /// that member, so the attribute is left out when SecondNationality is null.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeSecondNationalitySerialized()
        {
            return SecondNationality != null;
        }

        [XmlAttribute]
        public string PopularName { get; set; }

        /// <summary>
        /// The lists are public fields that start empty, so the Add methods never meet a null list.
        /// Photo takes Order 0, and these lists follow it as orders 1 to 6.
        /// </summary>
        [XmlElement(Order = 1)]
        public List<LocalPersonName> LocalPersonName = new List<LocalPersonName>();
        [XmlElement(Order = 2)]
        public List<NationalIdentifier> NationalIdentifier = new List<NationalIdentifier>();
        [XmlElement(Order = 3)]
        public List<PlayerRegistration> PlayerRegistration = new List<PlayerRegistration>();
        [XmlElement(Order = 4)]
        public List<TeamOfficialRegistration> TeamOfficialRegistration = new List<TeamOfficialRegistration>();
        [XmlElement(Order = 5)]
        public List<MatchOfficialRegistration> MatchOfficialRegistration = new List<MatchOfficialRegistration>();
        [XmlElement(Order = 6)]
        public List<OrganisationOfficialRegistration> OrganisationOfficialRegistration = new List<OrganisationOfficialRegistration>();

        /// <summary>
        /// Leaves every property at its default. Because it is private, code outside the class has
        /// to use the full constructor.
        /// </summary>
        private PersonLocal()
        {

        }

        /// <summary>
        /// Sets only the core fields. The first name, birth name, Photo, SecondNationality and the
        /// other optional members stay null or default until they are set.
        /// </summary>
        public PersonLocal(
            string localLastName,
            Gender gender,
            ISO3166CountryCode nationality,
            DateTime dateOfBirth,
            ISO316613CountryCode countryOfBirth,
            string placeOfBirth,
            ISO6392LanguageCode localLanguage,
            ISO3166CountryCode localCountry,
            string personTORMETROId
            )
        {
            this.LocalLastName = localLastName;
            this.Gender = gender;
            this.Nationality = nationality;
            this.CountryOfBirth = countryOfBirth;
            this.PlaceOfBirth = placeOfBirth;
            this.LocalLanguage = localLanguage;
            this.LocalCountry = localCountry;
            // This assignment goes through the property setter, so any time of day on dateOfBirth
            // is dropped.
            this.DateOfBirth = dateOfBirth;
            this.PersonTORMETROId = personTORMETROId;
        }

        /// <summary>
        /// Appends to the list as given, with no check for null or duplicates. A null item added
        /// here would fail later in ValidateInternal.
        /// </summary>
        public void AddLocalPersonName(LocalPersonName localPersonName)
        {
            this.LocalPersonName.Add(localPersonName);
        }

        public void AddNationalIdentifier(NationalIdentifier nationalIdentifier)
        {
            this.NationalIdentifier.Add(nationalIdentifier);
        }

        public void AddPlayerRegistration(PlayerRegistration playerRegistration)
        {
            this.PlayerRegistration.Add(playerRegistration);
        }

        public void AddTeamOfficialRegistration(TeamOfficialRegistration teamOfficialRegistration)
        {
            this.TeamOfficialRegistration.Add(teamOfficialRegistration);
        }

        public void AddMatchOfficialRegistration(MatchOfficialRegistration matchOfficialRegistration)
        {
            this.MatchOfficialRegistration.Add(matchOfficialRegistration);
        }

        public void AddOrganisationOfficialRegistration(OrganisationOfficialRegistration organisationOfficialRegistration)
        {
            this.OrganisationOfficialRegistration.Add(organisationOfficialRegistration);
        }

        /// <summary>
        /// Joins five fields with single spaces. A null string adds nothing, so a null
        /// LocalLastName gives a string that starts with a space. Enums print as their names.
        /// </summary>
        public override string ToString()
        {
            return
                this.LocalLastName + " " +
                this.Gender + " " +
                this.Nationality + " " +
                this.CountryOfBirth + " " +
                this.PlaceOfBirth;
        }

        /// <summary>
        /// Children are validated before this object's own fields, so a child's exception is thrown
        /// first even when LocalLastName is also missing. The null checks on the lists matter
        /// because the fields are public and can be set to null.
        /// </summary>
        public void ValidateInternal()
        {
            Photo?.ValidateInternal();
            LocalPersonName?.ForEach(lpn => lpn.ValidateInternal());
            NationalIdentifier?.ForEach(ni => ni.ValidateInternal());
            PlayerRegistration?.ForEach(r => r.ValidateInternal());
            TeamOfficialRegistration?.ForEach(r => r.ValidateInternal());
            MatchOfficialRegistration?.ForEach(r => r.ValidateInternal());
            OrganisationOfficialRegistration?.ForEach(r => r.ValidateInternal());

            // Only these two strings are required here. The other strings and PersonTORMETROId may
            // be null and still pass.
            if (LocalLastName == null)
            {
                throw new ArgumentNullException(nameof(LocalLastName));
            }

            if (PlaceOfBirth == null)
            {
                throw new ArgumentNullException(nameof(PlaceOfBirth));
            }
        }
    }
}
