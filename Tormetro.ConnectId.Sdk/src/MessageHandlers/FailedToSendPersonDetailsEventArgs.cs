using System;

using Tormetro.ConnectServiceBus.Sdk;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    /// <summary>
    /// Carries the service-bus exception raised while a subscriber sent person details back.
    /// </summary>
    internal class FailedToSendPersonDetailsEventArgs : EventArgs
    {
        /// <summary>
        /// The Exception that was thrown when attempting to send the Person Details message.
        /// </summary>
        public TormetroConnectServiceBusException Exception { get; }

        public FailedToSendPersonDetailsEventArgs(TormetroConnectServiceBusException exception)
        {
            Exception = exception;
        }
    }
}
