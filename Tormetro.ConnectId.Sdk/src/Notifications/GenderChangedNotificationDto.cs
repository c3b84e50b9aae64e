/*
 * XML shape of a gender-changed notification, with every field as an attribute of a
 * GenderChangedNotification element. The genders are plain strings, and the handler checks them
 * against Gender.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    [XmlType("GenderChangedNotification")]
    public class GenderChangedNotificationDto
    {
        [XmlAttribute]
        public string PersonTORMETROId { get; set; }

        [XmlAttribute]
        public string Before { get; set; }

        [XmlAttribute]
        public string After { get; set; }

        [XmlAttribute]
        public string ActorName { get; set; }

        /// <summary>
        /// Not checked by the handler; an absent attribute leaves the default DateTime.
        /// </summary>
        [XmlAttribute]
        public DateTime OperationTimestamp { get; set; }
    }
}
