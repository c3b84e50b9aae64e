/*
 * Read-only view of a person merge given to notification handlers: the primary and secondary
 * person ids, the actor and the time of the operation, copied unchanged from the DTO by FromDto.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class PersonMergedNotification
    {
        public string PrimaryPersonTORMETROId { get; private set; }

        public string SecondaryPersonTORMETROId { get; private set; }

        public string ActorName { get; private set; }

        public DateTime OperationTimestamp { get; private set; }

        /// <summary>
        /// With private setters, only code in this class, such as this method, can set the values.
        /// </summary>
        internal static PersonMergedNotification FromDto(PersonMergedNotificationDto dto)
        {
            return new PersonMergedNotification
            {
                PrimaryPersonTORMETROId = dto.PrimaryPersonTORMETROId,
                SecondaryPersonTORMETROId = dto.SecondaryPersonTORMETROId,
                ActorName = dto.ActorName,
                OperationTimestamp = dto.OperationTimestamp
            };
        }
    }
}
