/*
 * XML shape of a date-of-birth-changed notification, with each field read by XmlSerializer as an
 * attribute of a DateOfBirthChangedNotification element.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    [XmlType("DateOfBirthChangedNotification")]
    public class DateOfBirthChangedNotificationDto
    {
        [XmlAttribute]
        public string PersonTORMETROId { get; set; }

        /// <summary>
        /// XmlSerializer parses DateTime attributes as xs:dateTime text; a value it cannot parse
        /// fails deserialization.
        /// </summary>
        [XmlAttribute]
        public DateTime Before { get; set; }

        [XmlAttribute]
        public DateTime After { get; set; }

        [XmlAttribute]
        public string ActorName { get; set; }

        [XmlAttribute]
        public DateTime OperationTimestamp { get; set; }
    }
}
