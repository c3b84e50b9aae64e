using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// A received request for the details of one person; the reply goes to ReplyTo with the same
    /// correlation id.
    /// </summary>
    public class PersonDetailsRequest
    {
        public string ReplyTo { get; }
        public string UniqueTormetroId { get; }
        public string CorrelationId { get; }
        public Message Message { get; }

        public PersonDetailsRequest(string replyTo, string uniqueTormetroId, string correlationId, Message message)
        {
            ReplyTo = replyTo;
            UniqueTormetroId = uniqueTormetroId;
            CorrelationId = correlationId;
            Message = message;
        }

        public override string ToString()
        {
            return $"ReplyTo: {ReplyTo}, UniqueTormetroId: {UniqueTormetroId}, CorrelationId: {CorrelationId}";
        }
    }
}
