/*
 * Read-only view of a person-name change given to notification handlers, holding the person id,
 * the actor and the time of the operation.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class PersonNameChangedNotification
    {
        public string PersonTORMETROId { get; private set; }
        public string ActorName { get; private set; }
        public DateTime OperationTimestamp { get; private set; }

        /// <summary>
        /// Copies the three DTO fields unchanged and does no checks of its own.
        /// </summary>
        internal static PersonNameChangedNotification FromDto(PersonNameChangedNotificationDto dto)
        {
            return new PersonNameChangedNotification
            {
                PersonTORMETROId = dto.PersonTORMETROId,
                ActorName = dto.ActorName,
                OperationTimestamp = dto.OperationTimestamp
            };
        }
    }
}
