/*
 * Payment details shared by every fee type: amount, currency and payment date as attributes, plus
 * a RecipientClub element. XmlInclude makes ConditionalTransferFee known to the serializer
 * wherever this type is handled. ValidateInternal is empty, so any amount, zero or negative, is
 * accepted.
 */
using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlInclude(typeof(ConditionalTransferFee))]
    public class TransferFeeDetails : IValidatable
    {
        protected TransferFeeDetails()
        {
            // for serializer
        }

        public TransferFeeDetails(decimal amount, ISO4217CurrencyCode currency, DateTime dateOfPayment, Club recipientClub)
        {
            Amount = amount;
            Currency = currency;
            DateOfPayment = dateOfPayment;
            RecipientClub = recipientClub;
        }

        [XmlAttribute]
        public decimal Amount { get; set; }

        [XmlAttribute]
        public ISO4217CurrencyCode Currency { get; set; }

        /// <summary>
        /// Only the date part is written, so the time of day is lost on a round trip.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DateOfPayment { get; set; }

        [XmlElement("RecipientClub", Order = 1)]
        public Club RecipientClub { get; set; }

        /// <summary>
        /// RecipientClub is not part of this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}", DateOfPayment, Currency, Amount);
        }

        public void ValidateInternal()
        {
        }
    }
}
