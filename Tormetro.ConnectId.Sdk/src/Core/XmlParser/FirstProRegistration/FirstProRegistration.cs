using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration
{
    /// <summary>
    /// Root message declaring a player's first professional registration with a club.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("FirstProRegistration", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class FirstProRegistration : IValidatable
    {
        protected FirstProRegistration()
        {
            // for serializer
        }

        public FirstProRegistration(PersonLocal player, Club club)
        {
            Player = player;
            Club = club;
        }

        [XmlElement("Player", Order = 0)]
        public PersonLocal Player { get; set; }

        [XmlElement("Club", Order = 1)]
        public Club Club { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1}", Player, Club);
        }

        /// <summary>
        /// Checks the player the way a PersonLocal checks itself; the club needs no checks.
        /// </summary>
        public void ValidateInternal()
        {
            Player.ValidateInternal();
        }
    }
}
