using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment
{
    /// <summary>
    /// Root message proving the payment of a transfer known to TMS by its transfer ID.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("ProofOfPayment", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class ProofOfPayment : IValidatable
    {
        protected ProofOfPayment()
        {
            // for serializer
        }

        public ProofOfPayment(long tmsTransferId)
        {
            TmsTransferId = tmsTransferId;
        }

        [XmlAttribute]
        public long TmsTransferId { get; set; }

        public override string ToString()
        {
            return string.Format("TMS Transfer ID = {0}", TmsTransferId);
        }

        /// <summary>
        /// No checks are made; present to satisfy IValidatable.
        /// </summary>
        public void ValidateInternal()
        {
        }
    }
}
