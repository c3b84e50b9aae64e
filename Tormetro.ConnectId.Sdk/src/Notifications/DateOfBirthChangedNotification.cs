/*
 * Read-only result of a date-of-birth change, filled from the DTO by FromDto.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class DateOfBirthChangedNotification
    {
        public string PersonTORMETROId { get; private set; }
        public DateTime Before { get; private set; }
        public DateTime After { get; private set; }
        public string ActorName { get; private set; }
        public DateTime OperationTimestamp { get; private set; }

        /// <summary>
        /// Copies the five DTO fields one to one without checks; the private setters mean only this
        /// class can fill them in.
        /// </summary>
        internal static DateOfBirthChangedNotification FromDto(
            DateOfBirthChangedNotificationDto dto)
        {
            return new DateOfBirthChangedNotification
            {
                PersonTORMETROId = dto.PersonTORMETROId,
                Before = dto.Before,
                After = dto.After,
                ActorName = dto.ActorName,
                OperationTimestamp = dto.OperationTimestamp
            };
        }
    }
}
