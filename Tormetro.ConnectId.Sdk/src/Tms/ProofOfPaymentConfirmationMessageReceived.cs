/*
 * Marks received proof of payment confirmation XML as its own MessageReceived type.
 */
namespace Tormetro.ConnectId.Sdk.Tms
{
    public class ProofOfPaymentConfirmationMessageReceived : MessageReceived
    {
        public ProofOfPaymentConfirmationMessageReceived(string xmlData) : base(xmlData)
        {
        }
    }
}
