/*
 * Formats a correlation ID as a log prefix such as "[CID: abc] ", using "<UNDEFINED>" when the ID
 * is null, empty or whitespace.
 */
namespace Tormetro.ConnectId.Sdk
{
    internal static class CorrelationIdFormatter
    {
        private const string Undefined = "<UNDEFINED>";

        public static string Format(string correlationId)
        {
            return $"[CID: {(IsDefined(correlationId) ? correlationId : Undefined)}] ";
        }

        private static bool IsDefined(string correlationId)
        {
            return !string.IsNullOrWhiteSpace(correlationId);
        }
    }
}
