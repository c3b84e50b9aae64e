/*
 * Read-only form of a gender-changed notification handed to notification handlers; FromDto copies
 * each DTO field unchanged, so Before and After stay as the raw strings.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class GenderChangedNotification
    {
        public string PersonTORMETROId { get; private set; }
        public string Before { get; private set; }
        public string After { get; private set; }
        public string ActorName { get; private set; }
        public DateTime OperationTimestamp { get; private set; }

        /// <summary>
        /// Does no validation of its own; the handler above validates the DTO before calling it.
        /// </summary>
        internal static GenderChangedNotification FromDto(GenderChangedNotificationDto dto)
        {
            return new GenderChangedNotification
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
