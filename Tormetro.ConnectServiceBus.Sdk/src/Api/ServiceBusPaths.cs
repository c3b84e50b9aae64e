namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    /// <summary>
    /// Paths of the service's operations, relative to the environment's service URL, and the
    /// headers that carry a message's action, properties and broker properties. Values in braces
    /// are filled in escaped.
    /// </summary>
    public static class ServiceBusPaths
    {
        /// <summary>POST: the body is the caller's certificate, stored for the caller's queue.</summary>
        public const string Certificates = "certificates";

        /// <summary>GET: the certificate of the queue.</summary>
        public const string CertificateOfQueue = "certificates/{queueIdentifier}";

        /// <summary>POST: the body is the message content, sent to the recipient's queue.</summary>
        public const string MessagesOfQueue = "queues/{recipient}/messages";

        /// <summary>POST with a TimeoutableMessageRequest: locks the next message of the caller's queue.</summary>
        public const string PeekLock = "messages/peeklock";

        /// <summary>POST with a LockedMessageRequest: removes a locked message.</summary>
        public const string Delete = "messages/delete";

        /// <summary>POST with a LockedMessageRequest: releases a locked message.</summary>
        public const string Unlock = "messages/unlock";

        public const string ActionHeader = "X-Action";

        public const string PropertiesHeader = "X-Properties";

        public const string BrokerPropertiesHeader = "BrokerProperties";
    }
}
