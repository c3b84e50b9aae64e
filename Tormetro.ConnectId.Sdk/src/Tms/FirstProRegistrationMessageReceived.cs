/*
 * Marks received first pro registration XML as its own MessageReceived type.
 */
using Tormetro.ConnectId.Sdk.MessageHandlers;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class FirstProRegistrationMessageReceived : MessageReceived
    {
        public FirstProRegistrationMessageReceived(string xmlData) : base(xmlData)
        {
        }
    }
}
