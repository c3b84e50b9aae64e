using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectServiceBus.Sdk
{
    /// <summary>
    /// Model for secure message
    /// </summary>
    public class Message
    {
        private const string LockTokenKey = "LockToken";
        private const string MessageIdKey = "MessageId";
        private const string SenderKey = "Sender";
        private const string ReplyToKey = "ReplyTo";

        /// <summary>
        /// Action identifier provided as part of the message
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Message data
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// General message properties submitted (and received) as part of the messages, mostly holding application defined information
        /// </summary>
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// General message properties provide by the underlying system
        /// </summary>
        public Dictionary<string, object> BrokerProperties { get; set; }

        /// <summary>
        /// Unique identifier for this message. Mandatory on send.
        /// </summary>
        public string Id => BrokerProperties.ContainsKey(MessageIdKey) ? BrokerProperties[MessageIdKey]?.ToString(): null;

        /// <summary>
        /// Used to delete/complete incoming messages
        /// </summary>
        public string LockToken => BrokerProperties.ContainsKey(LockTokenKey) ? BrokerProperties[LockTokenKey].ToString() : null;

        /// <summary>
        /// Reference to sender of incoming messages
        /// </summary>
        public string Sender => BrokerProperties.ContainsKey(SenderKey) ? BrokerProperties[SenderKey].ToString() : null;

        /// <summary>
        /// Like LockToken and Sender, this returns null when the key is absent; a key present with
        /// a null value throws, whereas Id tolerates that.
        /// </summary>
        public string ReplyTo => BrokerProperties.ContainsKey(ReplyToKey) ? BrokerProperties[ReplyToKey].ToString() : null;

        /// <summary>
        /// Both dictionaries start empty, so the property getters and ToString work on a new
        /// message.
        /// </summary>
        public Message()
        {
            this.Properties = new Dictionary<string, string>();
            this.BrokerProperties = new Dictionary<string, object>();
        }

        public override string ToString()
        {
            // A length of -1 marks missing content, telling it apart from an empty array (0).
            var contentLength = Content?.Length ?? -1;
            return $"Id: {Id}, Action: {Action}, ContentLength: {contentLength}, Properties: {DumpDictionary(Properties)}, BrokerProperties: {DumpDictionary(BrokerProperties)},  LockToken: {LockToken}";
        }

        private static string DumpDictionary<T>(Dictionary<string, T> dictionary)
        {
            // Values are formatted with their own ToString; a null dictionary throws here.
            return string.Join(", ", dictionary.Select(entry => $"{entry.Key}={entry.Value}"));
        }
    }
}
