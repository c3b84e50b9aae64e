/*
 * Holds the names of message properties used by the SDK, including the correlation ID and version
 * keys.
 */
namespace Tormetro.ConnectId.Sdk
{
    public class MessageProperties
    {
        public const string UniqueTormetroId = "uniqueTormetroId";
        public const string CorrelationId = "correlationId";
        public const string Version = "version";
    }
}
