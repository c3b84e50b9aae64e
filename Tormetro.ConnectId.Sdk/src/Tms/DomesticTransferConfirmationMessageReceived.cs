namespace Tormetro.ConnectId.Sdk.Tms
{
    /// <summary>
    /// Raw XML of a domestic transfer confirmation, kept in the shared response cache until
    /// deserialized.
    /// </summary>
    public class DomesticTransferConfirmationMessageReceived : MessageReceived
    {
        public DomesticTransferConfirmationMessageReceived(string xmlData) : base(xmlData)
        {
        }
    }
}
