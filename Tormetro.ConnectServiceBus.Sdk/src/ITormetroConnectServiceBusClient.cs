namespace Tormetro.ConnectServiceBus.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends encrypted messages to other queues and receives the messages of one's own queue.
    /// </summary>
    public interface ITormetroConnectServiceBusClient
    {
        /// <summary>
        /// Encrypts the content for the recipient queue's certificate and sends it with the action
        /// and properties.
        /// </summary>
        Task Send(string recipient, byte[] content, string action, Dictionary<string, string> properties);
        /// <summary>
        /// Locks the next message of one's own queue and returns it decrypted; null when none
        /// arrives within the timeout.
        /// </summary>
        Task<Message> PeekLock(TimeSpan timeout, CancellationToken cancellationToken);
        /// <summary>
        /// Removes a locked message for good.
        /// </summary>
        Task Delete(string messageId, string lockToken);
        /// <summary>
        /// Releases a locked message so it is received again.
        /// </summary>
        Task Unlock(string messageId, string lockToken);
    }
}
