/*
 * XML shape of a person-name-changed notification; each field is an attribute of a
 * PersonNameChangedNotification element.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    [XmlType("PersonNameChangedNotification")]
    public class PersonNameChangedNotificationDto
    {
        [XmlAttribute]
        public string PersonTORMETROId { get; set; }

        [XmlAttribute]
        public string ActorName { get; set; }

        [XmlAttribute]
        public DateTime OperationTimestamp { get; set; }
    }
}
