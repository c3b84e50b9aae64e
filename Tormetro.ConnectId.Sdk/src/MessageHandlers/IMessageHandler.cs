using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    /// <summary>
    /// This is used to connect individual message handlers to the Service Bus
    /// </summary>
    public interface IMessageHandler
    {
        /// <summary>
        /// This is called so that the handler has the opportunity to assert whether it can
        /// consume the message. So for example a message handler that targets the yellow
        /// registration status message might implement this method as:
        ///
        /// return messageType == "trfYellowRegistrationStatus";
        ///
        /// If you can't handle a message, createa a message handler that returns false here. 
        /// </summary>
        /// <param name="messageType">The message type</param>
        /// <returns>True if it can handle the message, false if it cannot.</returns>
        bool CanHandle(string messageType);

        /// <summary>
        /// This is called when a message has been received that targets this handler. Implement
        /// this method to perform whatever action needs to occur when that type of message is received.
        /// </summary>
        /// <param name="messageType">The message type this handler was consuming.</param>
        /// <param name="message">The received message.</param>
        void Handle(string messageType, Message message);

    }
}
