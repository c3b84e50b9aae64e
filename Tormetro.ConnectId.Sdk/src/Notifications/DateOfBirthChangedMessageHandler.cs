/*
 * Turns a date-of-birth-changed bus message into a DateOfBirthChangedNotification and passes it to
 * the injected handler. Handle deserializes the message content into a DTO, runs ValidateDto on
 * it, maps it with FromDto and calls Execute, always in that order, so validation happens before
 * the handler is reached.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class DateOfBirthChangedMessageHandler : IMessageHandler
    {
        /// <summary>
        /// CanHandle matches against this value and ToString reports it, so changing it changes
        /// both.
        /// </summary>
        private const string SupportedNotificationType = "date-of-birth-changed-notification";

        private readonly IDateOfBirthChangedNotificationHandler dateOfBirthChangedNotificationHandler;

        public DateOfBirthChangedMessageHandler(IDateOfBirthChangedNotificationHandler dateOfBirthChangedNotificationHandler)
        {
            this.dateOfBirthChangedNotificationHandler = 
                dateOfBirthChangedNotificationHandler ?? throw new ArgumentNullException(nameof(dateOfBirthChangedNotificationHandler));
        }

        /// <summary>
        /// Plain string equality: ordinal, case-sensitive, and a null messageType gives false.
        /// </summary>
        public bool CanHandle(string messageType)
        {
            return messageType == SupportedNotificationType;
        }

        public void Handle(string messageType, Message message)
        {
            // A null message passes null content on instead of throwing at this line.
            var dateOfBirthChangedNotificationDto = NotificationMessageContentDeserializer.ToNotificationDto<DateOfBirthChangedNotificationDto>(message?.Content);
            ValidateDto(dateOfBirthChangedNotificationDto);
            dateOfBirthChangedNotificationHandler.Execute(DateOfBirthChangedNotification.FromDto(dateOfBirthChangedNotificationDto));
        }

        /// <summary>
        /// Requires text in ActorName and PersonTORMETROId, a valid id format, and both dates at or
        /// after the shared lower boundary; OperationTimestamp is not checked.
        /// </summary>
        private static void ValidateDto(DateOfBirthChangedNotificationDto dateOfBirthChangedNotificationDto)
        {
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => dateOfBirthChangedNotificationDto.ActorName, () => dateOfBirthChangedNotificationDto.PersonTORMETROId);
            TormetroIdValidator.Validate(() => dateOfBirthChangedNotificationDto.PersonTORMETROId);
            ApiModelValidator.GreaterOrEqual(() => dateOfBirthChangedNotificationDto.Before, ValidationConstants.DateOfBirthLowerBoundary);
            ApiModelValidator.GreaterOrEqual(() => dateOfBirthChangedNotificationDto.After, ValidationConstants.DateOfBirthLowerBoundary);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType(SupportedNotificationType);
        }
    }
}
