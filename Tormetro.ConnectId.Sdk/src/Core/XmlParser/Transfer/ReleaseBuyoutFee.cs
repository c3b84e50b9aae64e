/*
 * Release or buy-out fee. Like the fixed fee, it wraps a single FeeDetails child element.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class ReleaseBuyoutFee
    {
        protected ReleaseBuyoutFee()
        {
            // for serializer
        }

        public ReleaseBuyoutFee(TransferFeeDetails feeDetails)
        {
            FeeDetails = feeDetails;
        }

        [XmlElement("FeeDetails", Order = 1)]
        public TransferFeeDetails FeeDetails { get; set; }
    }
}
