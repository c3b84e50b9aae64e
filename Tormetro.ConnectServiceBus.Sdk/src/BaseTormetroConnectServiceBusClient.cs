/*
 * Shared base for service bus clients: keeps the logger a subclass passes in, and gives each
 * client instance its own response handler.
 */
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Tormetro.ConnectServiceBus.Sdk.ResponseHandlers;

namespace Tormetro.ConnectServiceBus.Sdk
{
    public abstract class BaseTormetroConnectServiceBusClient
    {
        protected ILogger Logger;
        protected ServiceBusResponseHandler ResponseHandler = new ServiceBusResponseHandler();

        protected BaseTormetroConnectServiceBusClient(ILogger logger)
        {
            Logger = logger;
        }
    }
}
