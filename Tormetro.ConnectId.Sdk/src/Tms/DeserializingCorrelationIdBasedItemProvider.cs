/*
 * Decorates a provider of received messages. It looks up the message by correlation id in the
 * inner provider, then turns the message's XmlData into TItem with the typed serializer. TItem
 * must be a class so that null can stand for "nothing stored".
 */
using Tormetro.ConnectId.Sdk.Core.XmlParser;

namespace Tormetro.ConnectId.Sdk.Tms
{
    /// <summary>
    /// Reads the raw XML stored under a correlation id and returns it deserialized; null while
    /// nothing is stored.
    /// </summary>
    public class DeserializingCorrelationIdBasedItemProvider<TItem, TMessageReceived> : ICorrelationIdBasedItemProvider<TItem>
        where TItem : class
        where TMessageReceived : MessageReceived
    {
        private readonly ICorrelationIdBasedItemProvider<TMessageReceived> itemProvider;
        private readonly ITypedXmlSerializer<TItem> xmlSerializer;

        public DeserializingCorrelationIdBasedItemProvider(ICorrelationIdBasedItemProvider<TMessageReceived> itemProvider,
            ITypedXmlSerializer<TItem> xmlSerializer)
        {
            this.itemProvider = itemProvider;
            this.xmlSerializer = xmlSerializer;
        }

        public TItem GetByCorrelationId(string correlationId)
        {
            var messageReceived = itemProvider.GetByCorrelationId(correlationId);

            // The serializer runs only when a message exists, and any exception it throws reaches
            // the caller unchanged.
            return messageReceived == null ? null : xmlSerializer.Deserialize(messageReceived.XmlData);
        }
    }
}
