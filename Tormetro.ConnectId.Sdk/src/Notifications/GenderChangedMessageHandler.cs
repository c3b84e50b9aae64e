/*
 * Handles "gender-changed-notification" messages. It deserializes the XML body into a
 * GenderChangedNotificationDto, validates it, converts it with GenderChangedNotification.FromDto
 * and passes the result to the injected handler's Execute. Validation comes before conversion, so
 * Execute only receives notifications whose id and actor are present and whose gender values
 * passed the enum check.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    public class GenderChangedMessageHandler : IMessageHandler
    {
        private const string SupportedNotificationType = "gender-changed-notification";
        private readonly IGenderChangedNotificationHandler personGenderChangedNotificationHandler;

        public GenderChangedMessageHandler(IGenderChangedNotificationHandler genderChangedNotificationHandler)
        {
            // A null handler is rejected here, so Handle can call it without checking.
            personGenderChangedNotificationHandler = genderChangedNotificationHandler ??
                                                     throw new ArgumentNullException(
                                                         nameof(genderChangedNotificationHandler));
        }

        public bool CanHandle(string messageType)
        {
            return messageType == SupportedNotificationType;
        }

        public void Handle(string messageType, Message message)
        {
            // A null message passes null content, which the deserializer turns into an
            // XmlDeserializationException.
            var genderChangedNotificationDto =
                NotificationMessageContentDeserializer.ToNotificationDto<GenderChangedNotificationDto>(
                    message?.Content);
            ValidateDto(genderChangedNotificationDto);

            personGenderChangedNotificationHandler.Execute(GenderChangedNotification.FromDto(genderChangedNotificationDto));
        }

        private static void ValidateDto(GenderChangedNotificationDto genderChangedNotificationDto)
        {
            // Presence of the id and actor is checked before the id's format.
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => genderChangedNotificationDto.ActorName,
                () => genderChangedNotificationDto.PersonTORMETROId);

            TormetroIdValidator.Validate(() => genderChangedNotificationDto.PersonTORMETROId);

            // Before and After are checked against Gender members only when they are not null.
            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(() => genderChangedNotificationDto.After, true);
            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(() => genderChangedNotificationDto.Before, true);
        }

        public override string ToString()
        {
            return this.FullNameWithMessageType(SupportedNotificationType);
        }
    }
}
