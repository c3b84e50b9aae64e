/*
 * Wraps the answer to a proof of payment as the XML root element ProofOfPaymentResponse. The child
 * elements hold either a confirmation or an Error from the Transfer namespace.
 */
using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment
{
    /// <summary>
    /// Root reply message; the constructors set either Confirmation or Error, never both.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("ProofOfPaymentResponse", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class ProofOfPaymentResponse
    {
        /// <summary>
        /// Protected, so only subclasses and serialization can create an instance; both properties
        /// then start out null.
        /// </summary>
        protected ProofOfPaymentResponse()
        {
            // For serialization
        }

        public ProofOfPaymentResponse(ProofOfPaymentConfirmation confirmation)
        {
            Confirmation = confirmation;
        }

        public ProofOfPaymentResponse(Error error)
        {
            Error = error;
        }

        [XmlElement]
        public ProofOfPaymentConfirmation Confirmation { get; set; }

        [XmlElement]
        public Error Error { get; set; }

        public override string ToString()
        {
            // A null side prints as empty brackets, for example "Confirmation = [...], Error = []"
            // for a confirmation.
            return string.Format("Confirmation = [{0}], Error = [{1}]", Confirmation, Error);
        }
    }
}
