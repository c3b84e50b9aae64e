/*
 * Fee whose payment depends on the Condition text. It pairs that attribute with a single
 * FeeDetails child element, which holds the amount, currency, date and recipient.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class ConditionalTransferFee
    {
        protected ConditionalTransferFee()
        {
            // for serializer
        }

        /// <summary>
        /// Condition is not set here and stays null until it is assigned.
        /// </summary>
        public ConditionalTransferFee(TransferFeeDetails feeDetails)
        {
            FeeDetails = feeDetails;
        }

        [XmlAttribute]
        public string Condition { get; set; }

        [XmlElement("FeeDetails", Order = 1)]
        public TransferFeeDetails FeeDetails { get; set; }
    }
}
