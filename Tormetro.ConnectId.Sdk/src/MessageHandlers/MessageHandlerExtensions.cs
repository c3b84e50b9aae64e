/*
 * Builds display names for message handlers from their runtime type; the handlers' ToString
 * overrides use these.
 */
namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    public static class MessageHandlerExtensions
    {
        internal static string FullName(this IMessageHandler messageHandler)
        {
            return messageHandler.GetType().FullName;
        }

        public static string FullNameWithMessageType(this IMessageHandler messageHandler, string messageType)
        {
            return $"{messageHandler.FullName()} ({messageType})";
        }

        internal static string ShortGenericNameWithMessageType(this IMessageHandler messageHandler, string messageType)
        {
            // Type.Name keeps the generic arity suffix and omits type arguments, e.g.
            // "CorrelationIdContainerBasedMessageHandler`1 (some-type)", whereas FullName of a
            // closed generic type also lists the assembly-qualified arguments.
            return $"{messageHandler.GetType().Namespace}.{messageHandler.GetType().Name} ({messageType})";
        }
    }
}
