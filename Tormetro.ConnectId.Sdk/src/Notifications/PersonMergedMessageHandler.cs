/*
 * Handles "person-merged-notification" messages. It deserializes the XML body into a
 * PersonMergedNotificationDto, requires both person ids and the actor name and checks both ids'
 * format, then passes the result of PersonMergedNotification.FromDto to the injected handler's
 * Execute. The flow matches the gender and name handlers; only the type string, the DTO and the
 * checks differ.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class PersonMergedMessageHandler : IMessageHandler
    {
        private const string SupportedNotificationType = "person-merged-notification";
        private readonly IPersonMergedNotificationHandler personMergedNotificationHandler;

        public PersonMergedMessageHandler(IPersonMergedNotificationHandler personMergedNotificationHandler)
        {
            // A null handler is rejected at construction, so Handle can call it without checking.
            this.personMergedNotificationHandler = personMergedNotificationHandler ??
                                                   throw new ArgumentNullException(
                                                       nameof(personMergedNotificationHandler));
        }

        public bool CanHandle(string messageType)
        {
            return messageType == SupportedNotificationType;
        }

        public void Handle(string messageType, Message message)
        {
            var personMergedNotificationDto =
                NotificationMessageContentDeserializer.ToNotificationDto<PersonMergedNotificationDto>(
                    message?.Content);
            // Validation precedes conversion, so Execute only receives notifications that passed.
            ValidateDto(personMergedNotificationDto);

            personMergedNotificationHandler.Execute(PersonMergedNotification.FromDto(personMergedNotificationDto));
        }

        private static void ValidateDto(PersonMergedNotificationDto personMergedNotificationDto)
        {
            // All three strings must have content before either id's format is checked.
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => personMergedNotificationDto.PrimaryPersonTORMETROId,
                () => personMergedNotificationDto.SecondaryPersonTORMETROId,
                () => personMergedNotificationDto.ActorName);

            // Each id is validated on its own; nothing here requires the two ids to differ.
            TormetroIdValidator.Validate(() => personMergedNotificationDto.PrimaryPersonTORMETROId);
            TormetroIdValidator.Validate(() => personMergedNotificationDto.SecondaryPersonTORMETROId);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType(SupportedNotificationType);
        }
    }
}
