/*
 * Club reference that is written as XML attributes in the fc namespace. Three identifying
 * attributes are set through the public constructor, and LocalName is only set through its
 * property. ValidateInternal is empty, so validating a club accepts any values, including nulls.
 */
using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class Club : IValidatable
    {
        protected Club()
        {
            // for serializer
        }

        /// <summary>
        /// LocalName stays null here, so it is left out of the XML unless it is assigned
        /// afterwards.
        /// </summary>
        public Club(string clubTORMETROId, string associationTormetroId, string internationalLongName)
        {
            ClubTORMETROId = clubTORMETROId;
            AssociationTORMETROId = associationTormetroId;
            InternationalLongName = internationalLongName;
        }

        [XmlAttribute]
        public string ClubTORMETROId { get; set; }

        [XmlAttribute]
        public string AssociationTORMETROId { get; set; }

        [XmlAttribute]
        public string InternationalLongName { get; set; }

        [XmlAttribute]
        public string LocalName { get; set; }

        /// <summary>
        /// LocalName is not part of this text. Null parts show up as empty strings between the
        /// separating spaces.
        /// </summary>
        public override string ToString()
        {
            return ClubTORMETROId + " " + AssociationTORMETROId + " " + InternationalLongName;
        }

        public void ValidateInternal()
        {

        }
    }
}
