/*
 * Abstract base that stores a received message's raw XML as a settable string.
 */
namespace Tormetro.ConnectId.Sdk.Tms
{
    public abstract class MessageReceived
    {
        public string XmlData { get; set; }

        protected MessageReceived(string xmlData)
        {
            XmlData = xmlData;
        }
    }
}
