using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment
{
    /// <summary>
    /// Authority's reply for an accepted proof of payment, identified by its payment ID.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://tormetro.com/fc")]
    public class ProofOfPaymentConfirmation
    {
        protected ProofOfPaymentConfirmation()
        {
            // For serialization
        }

        public ProofOfPaymentConfirmation(long paymentId)
        {
            PaymentId = paymentId;
        }

        [XmlAttribute]
        public long PaymentId { get; set; }

        public override string ToString()
        {
            return string.Format("Payment ID = {0}", PaymentId);
        }
    }
}
