namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Delivery details of a received message, mapped from the service's JSON by the camel-case
    /// names on each property.
    /// </summary>
    public class ResponseBrokerProperties
    {
        #region Constructor
        /// <summary>
        /// Parameterless constructor leaves every property null so the JSON deserializer can fill
        /// in only the fields it receives.
        /// </summary>
        public ResponseBrokerProperties()
        {
        }


        /// <summary>
        /// Every argument is optional and defaults to null, so callers can name just the fields
        /// they know and the rest stay null.
        /// </summary>
        public ResponseBrokerProperties(
                string lockToken = default(string),
                string messageId = default(string),
                int? deliveryCount = default(int?),
                long? enqueuedSequenceNumber = default(long?),
                DateTime? enqueuedTimeUtc = default(DateTime?),
                DateTime? expiresAtUtc = default(DateTime?),
                DateTime? lockedUntilUtc = default(DateTime?),
                string sequenceNumber = default(string),
                long? size = default(long?),
                string label = default(string),
                int? timeToLive = default(int?),
                string state = default(string))
        {
            LockToken = lockToken;
            MessageId = messageId;
            DeliveryCount = deliveryCount;
            EnqueuedSequenceNumber = enqueuedSequenceNumber;
            EnqueuedTimeUtc = enqueuedTimeUtc;
            ExpiresAtUtc = expiresAtUtc;
            LockedUntilUtc = lockedUntilUtc;
            // SequenceNumber is kept as a string while EnqueuedSequenceNumber is a long; the two
            // are assigned independently and are never compared or converted.
            SequenceNumber = sequenceNumber;
            Size = size;
            Label = label;
            // TimeToLive is a whole number of milliseconds held in an int, so the largest value it
            // can carry is about 24.8 days (2,147,483,647 ms).
            TimeToLive = timeToLive;
            State = state;
        }
        #endregion


        /// <summary>
        /// Gets or sets lock token of the message that has been peek-locked.
        /// </summary>
        [JsonProperty(PropertyName = "lockToken")]
        public string LockToken { get; set; }


        /// <summary>
        /// Gets or sets message identifier of the brokered message.
        /// </summary>
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }


        /// <summary>
        /// Gets or sets number of deliveries that have been
        /// attempted for this brokered message.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryCount")]
        public int? DeliveryCount { get; set; }


        /// <summary>
        /// Gets or sets enqueued sequence number of brokered message.
        /// </summary>
        [JsonProperty(PropertyName = "enqueuedSequenceNumber")]
        public long? EnqueuedSequenceNumber { get; set; }


        /// <summary>
        /// Gets or sets time the message has been stored in the entity.
        /// </summary>
        [JsonProperty(PropertyName = "enqueuedTimeUtc")]
        public DateTime? EnqueuedTimeUtc { get; set; }


        /// <summary>
        /// Gets or sets time the message is expiring.
        /// </summary>
        [JsonProperty(PropertyName = "expiresAtUtc")]
        public DateTime? ExpiresAtUtc { get; set; }


        /// <summary>
        /// Gets or sets time when the message is locked until.
        /// </summary>
        [JsonProperty(PropertyName = "lockedUntilUtc")]
        public DateTime? LockedUntilUtc { get; set; }


        /// <summary>
        /// Gets or sets unique number assigned to a message by the service.
        /// </summary>
        [JsonProperty(PropertyName = "sequenceNumber")]
        public string SequenceNumber { get; set; }


        /// <summary>
        /// Gets or sets size in bytes of a message.
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public long? Size { get; set; }


        /// <summary>
        /// Gets or sets application specific message label.
        /// </summary>
        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }


        /// <summary>
        /// Gets or sets number of milliseconds until the message expires,.
        /// </summary>
        [JsonProperty(PropertyName = "timeToLive")]
        public int? TimeToLive { get; set; }


        /// <summary>
        /// Gets or sets current state of the message.
        /// </summary>
        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }


        /// <summary>
        /// Enriches ToString base implementation to output logging friendly output.
        /// </summary>
        public override string ToString()
        {
            // Null properties format as empty text, so an unset field shows as "Label: ," and does
            // not throw. The text starts with a space so it can be appended straight after a
            // prefix. Placeholders run in a different order from the properties, so {1} is
            // EnqueuedTimeUtc and {2} is LockToken; keep the indices and argument order matched
            // when adding a field. Dates use the current culture's format.
            return string.Format(" MessageId: {0}, EnqueuedTimeUtc: {1}, LockToken: {2}, DeliveryCount: {3}, EnqueuedSequenceNumber: {4}, ExpiresAtUtc: {5}, LockedUntilUtc: {6}, SequenceNumber: {7}, Size: {8}, Label: {9}, TimeToLive: {10}, State: {11}", this.MessageId, this.EnqueuedTimeUtc, this.LockToken, this.DeliveryCount, this.EnqueuedSequenceNumber, this.ExpiresAtUtc, this.LockedUntilUtc, this.SequenceNumber, this.Size, this.Label, this.TimeToLive, this.State);
        }
    }
}
