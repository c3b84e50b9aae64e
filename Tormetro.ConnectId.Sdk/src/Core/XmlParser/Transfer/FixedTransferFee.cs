/*
 * Fee paid unconditionally. It wraps a single FeeDetails child element and has no attributes of
 * its own.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class FixedTransferFee
    {
        protected FixedTransferFee()
        {
            // for serializer
        }

        public FixedTransferFee(TransferFeeDetails feeDetails)
        {
            FeeDetails = feeDetails;
        }

        [XmlElement("FeeDetails", Order = 1)]
        public TransferFeeDetails FeeDetails { get; set; }
    }
}
