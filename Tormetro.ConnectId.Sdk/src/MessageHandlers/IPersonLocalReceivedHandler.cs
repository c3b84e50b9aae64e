/*
 * Callback that receives a PersonLocal plus a sender string and returns nothing to the caller.
 */
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.MessageHandlers
{
    public interface IPersonLocalReceivedHandler
    {
        void Handle(PersonLocal personLocal, string sender);
    }
}
