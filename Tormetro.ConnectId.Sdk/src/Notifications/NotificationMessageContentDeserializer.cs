/*
 * Turns a notification message body into a DTO: it decodes the bytes as UTF-8 and runs
 * XmlSerializer for the requested type, raising XmlDeserializationException for null content or
 * XML that cannot be read.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;

namespace Tormetro.ConnectId.Sdk.Notifications
{
    internal static class NotificationMessageContentDeserializer
    {
        public static T ToNotificationDto<T>(byte[] content) where T : class
        {
            if (content == null)
            {
                throw new XmlDeserializationException(string.Empty,
                    $"Unable to deserialize message content to {typeof(T).Name}. Content is null.");
            }

            var messageContentString = Encoding.UTF8.GetString(content);
            try
            {
                // A new serializer on each call; XmlSerializer reports XML and conversion errors
                // as InvalidOperationException, which is why only that type is caught.
                var serializer = new XmlSerializer(typeof(T));
                using (var reader = new StringReader(messageContentString))
                {
                    // as T yields null when the result is not a T.
                    return serializer.Deserialize(reader) as T;
                }
            }
            catch (InvalidOperationException ex)
            {
                // The decoded text goes into the exception so the failing body can be inspected.
                throw new XmlDeserializationException(messageContentString,
                    $"Unable to deserialize message content to {typeof(T).Name}", ex);
            }
        }
    }
}
