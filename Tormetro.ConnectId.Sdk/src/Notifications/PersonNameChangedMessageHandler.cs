/*
 * Handles "person-name-changed-notification" messages: it deserializes the XML body into a
 * PersonNameChangedNotificationDto, requires the person id and actor name and checks the id's
 * format, then passes the result of PersonNameChangedNotification.FromDto to the injected
 * handler's Execute.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class PersonNameChangedMessageHandler : IMessageHandler
    {
        private const string SupportedNotificationType = "person-name-changed-notification";
        private readonly IPersonNameChangedNotificationHandler personNameChangedNotificationHandler;

        public PersonNameChangedMessageHandler(IPersonNameChangedNotificationHandler personNameChangedNotificationHandler)
        {
            // A null handler is rejected at construction, so Handle can call it without checking.
            this.personNameChangedNotificationHandler = personNameChangedNotificationHandler ??
                                                        throw new ArgumentNullException(
                                                            nameof(personNameChangedNotificationHandler));
        }

        public bool CanHandle(string messageType)
        {
            return messageType == SupportedNotificationType;
        }

        public void Handle(string messageType, Message message)
        {
            // A null message passes null content, which the deserializer rejects.
            var personNameChangedNotificationDto =
                NotificationMessageContentDeserializer.ToNotificationDto<PersonNameChangedNotificationDto>(
                    message?.Content);
            ValidateDto(personNameChangedNotificationDto);

            personNameChangedNotificationHandler.Execute(PersonNameChangedNotification.FromDto(personNameChangedNotificationDto));
        }

        private static void ValidateDto(PersonNameChangedNotificationDto personNameChangedNotificationDto)
        {
            // Only the id and the actor are required; the notification carries no name values to
            // check.
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => personNameChangedNotificationDto.PersonTORMETROId,
                () => personNameChangedNotificationDto.ActorName);

            TormetroIdValidator.Validate(() => personNameChangedNotificationDto.PersonTORMETROId);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType(SupportedNotificationType);
        }
    }
}
