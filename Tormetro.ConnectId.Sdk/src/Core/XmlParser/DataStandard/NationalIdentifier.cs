/*
 * Holds one identifier as three XML attributes and implements IValidatable with a null check on
 * the identifier text. Callers must use the three-argument constructor, since the parameterless
 * one is private.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// An identifier a country gave the person, such as a passport number.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class NationalIdentifier : IValidatable
    {
        [XmlAttribute]
        public string Identifier { get; set; }

        [XmlAttribute]
        public NationalIdentifierNature NationalIdentifierNature { get; set; }

        [XmlAttribute]
        public ISO3166CountryCode Country { get; set; }

        /// <summary>
        /// Leaves Identifier null, which ValidateInternal rejects. The two enums keep their zero
        /// values.
        /// </summary>
        private NationalIdentifier()
        {

        }

        public NationalIdentifier(string identifier, NationalIdentifierNature nationalIdentifierNature, ISO3166CountryCode country)
        {
            this.Identifier = identifier;
            this.NationalIdentifierNature = nationalIdentifierNature;
            this.Country = country;
        }

        public override string ToString()
        {
            // Joins the three parts with single spaces and prints the enums by member name. A null
            // Identifier leaves two adjacent spaces between the nature and the country.
            return this.NationalIdentifierNature + " " + this.Identifier + " " + this.Country;
        }

        public void ValidateInternal()
        {
            // Only null is rejected; an empty or whitespace identifier passes.
            if (Identifier == null)
            {
                throw new ArgumentNullException(nameof(Identifier));
            }
        }
    }
}
