/*
 * Models a local name variant of a person for XML, with ValidateInternal checking the one required
 * part.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// A further local name of the person, each part an XML attribute; only the last name is
    /// required.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class LocalPersonName : IValidatable
    {
        [XmlAttribute]
        public string FirstName { get; set; }

        [XmlAttribute]
        public string LastName { get; set; }

        [XmlAttribute]
        public string BirthName { get; set; }

        /// <summary>
        /// Being private, this constructor makes outside code supply both names.
        /// </summary>
        private LocalPersonName()
        {

        }

        /// <summary>
        /// BirthName is not set here and stays null unless assigned.
        /// </summary>
        public LocalPersonName(string firstName, string lastName)
        {
            this.FirstName = firstName;
            this.LastName = lastName;
        }

        public override string ToString()
        {
            // A null first name still yields a leading space, e.g. " Smith".
            return this.FirstName + " " + this.LastName;
        }

        public void ValidateInternal()
        {
            // Only null fails; an empty or blank last name passes.
            if (LastName == null)
            {
                throw new ArgumentNullException(nameof(LastName));
            }
        }
    }
}
