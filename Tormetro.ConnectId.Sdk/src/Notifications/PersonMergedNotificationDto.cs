/*
 * XML shape of a person-merged notification, read by XmlSerializer with each field as an attribute
 * of a PersonMergedNotification element.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    [XmlType("PersonMergedNotification")]
    public class PersonMergedNotificationDto
    {
        [XmlAttribute]
        public string PrimaryPersonTORMETROId { get; set; }

        [XmlAttribute]
        public string SecondaryPersonTORMETROId { get; set; }

        [XmlAttribute]
        public string ActorName { get; set; }

        /// <summary>
        /// Not validated by the handler; a missing attribute leaves the default DateTime.
        /// </summary>
        [XmlAttribute]
        public DateTime OperationTimestamp { get; set; }
    }
}
