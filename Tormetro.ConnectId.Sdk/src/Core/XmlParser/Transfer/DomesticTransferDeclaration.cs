/*
 * Declaration of a domestic transfer between an engaging club and a releasing club, mapped to XML
 * in the fc namespace. The Order values fix the sequence of child elements, and scalar values
 * become attributes. Nullable dates and IDs go through non-nullable proxy properties whose
 * ShouldSerialize methods omit the attribute while the value is null. The fee lists start empty
 * and grow through the Add methods. ValidateInternal checks the message ID, checks embedded
 * documents as picture or PDF content, and then requires some fee.
 */
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("DomesticTransferDeclaration", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class DomesticTransferDeclaration : IValidatable
    {
        protected DomesticTransferDeclaration()
        {
            // for serializer
        }

        /// <summary>
        /// The optional documents, contract, permits, agreement date and transfer IDs are left
        /// unset here. The fee lists are already empty from their field initializers.
        /// </summary>
        public DomesticTransferDeclaration(string messageId, PersonLocal personLocal, Club engagingClub, Club releasingClub, DateTime contractEndDate, RegistrationLevel playerLevelInEngagingClub, RegistrationLevel playerLevelInReleasingClub, TransferNature transferNature, SellOnFee sellOnFee)
        {
            MessageId = messageId;
            PersonLocal = personLocal;
            EngagingClub = engagingClub;
            ReleasingClub = releasingClub;
            ContractEndDate = contractEndDate;
            PlayerLevelInEngagingClub = playerLevelInEngagingClub;
            PlayerLevelInReleasingClub = playerLevelInReleasingClub;
            TransferNature = transferNature;
            SellOnFee = sellOnFee;
        }

        [XmlAttribute]
        public string MessageId { get; set; }

        [XmlElement("PersonLocal", Order = 0)]
        public PersonLocal PersonLocal { get; set; }

        [XmlElement("TransferCertificate", typeof(DocumentEmbedded), Order = 1)]
        public DocumentEmbedded TransferCertificate { get; set; }

        [XmlElement("TransferAgreement", typeof(DocumentEmbedded), Order = 2)]
        public DocumentEmbedded TransferAgreement { get; set; }

        [XmlElement("EmploymentContract", Order = 3)]
        public EmploymentContract EmploymentContract { get; set; }

        [XmlElement("WorkPermit", Order = 4)]
        public WorkPermit WorkPermit { get; set; }

        [XmlElement("ResidencePermit", Order = 5)]
        public ResidencePermit ResidencePermit { get; set; }

        [XmlElement("EngagingClub", Order = 6)]
        public Club EngagingClub { get; set; }

        [XmlElement("ReleasingClub", Order = 7)]
        public Club ReleasingClub { get; set; }

        [XmlAttribute]
        public RegistrationLevel PlayerLevelInEngagingClub { get; set; }

        [XmlAttribute]
        public RegistrationLevel PlayerLevelInReleasingClub { get; set; }

        [XmlAttribute]
        public TransferNature TransferNature { get; set; }

        /// <summary>
        /// This property is ignored by the serializer. It reaches the XML only through
        /// TransferAgreementDateSerialized, because XmlSerializer cannot write a nullable DateTime
        /// as an attribute.
        /// </summary>
        [XmlIgnore]
        public DateTime? TransferAgreementDate { get; set; }

        [XmlAttribute]
        public SellOnFee SellOnFee { get; set; }

        /// <summary>
        /// With DataType date only the date part is written. When the date is null the getter falls
        /// back to MinValue, but the ShouldSerialize method below stops that value from being
        /// written. If the attribute is absent on read, the setter is not called and the date stays
        /// null.
        /// </summary>
        [XmlAttribute("TransferAgreementDate", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime TransferAgreementDateSerialized
        {
            get { return TransferAgreementDate ?? DateTime.MinValue; }
            set { TransferAgreementDate = value; }
        }

        /// <summary>
        /// This returns false when the date is null, so the TransferAgreementDate attribute is
        /// omitted instead of being written as MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeTransferAgreementDateSerialized()
        {
            return TransferAgreementDate != null;
        }

        /// <summary>
        /// These are public fields, and XmlElement is placed on a list without a wrapper. Each fee
        /// is therefore written as a sibling FixedTransferFee element. The initializer keeps the
        /// Add methods and the Count checks in ValidateInternal from meeting a null list.
        /// </summary>
        [XmlElement("FixedTransferFee", Order = 8)]
        public List<FixedTransferFee> FixedTransferFee = new List<FixedTransferFee>();

        [XmlElement("ConditionalTransferFee", Order = 9)]
        public List<ConditionalTransferFee> ConditionalTransferFee = new List<ConditionalTransferFee>();

        [XmlElement("ReleaseBuyoutFee", Order = 10)]
        public List<ReleaseBuyoutFee> ReleaseBuyoutFee = new List<ReleaseBuyoutFee>();

        [XmlIgnore]
        public int? EngagingTmsTransferId { get; set; }

        [XmlAttribute("EngagingTmsTransferId")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int EngagingTmsTransferIdSerialized
        {
            // The value -1 is only a placeholder for null, and
            // ShouldSerializeEngagingTmsTransferIdSerialized keeps it out of the XML. Reading any
            // attribute value, -1 included, turns it into a non-null ID.
            get { return EngagingTmsTransferId ?? -1; }
            set { EngagingTmsTransferId = value; }
        }

        /// <summary>
        /// XmlSerializer matches ShouldSerialize plus the proxy's name, so this method suppresses
        /// the attribute while the ID is null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeEngagingTmsTransferIdSerialized()
        {
            return EngagingTmsTransferId != null;
        }


        [XmlIgnore]
        public int? ReleasingTmsTransferId { get; set; }

        /// <summary>
        /// This follows the same proxy pattern as the engaging ID: -1 stands in for null and is
        /// suppressed by ShouldSerializeReleasingTmsTransferIdSerialized.
        /// </summary>
        [XmlAttribute("ReleasingTmsTransferId")]
        public int ReleasingTmsTransferIdSerialized
        {
            get { return ReleasingTmsTransferId ?? -1; }
            set { ReleasingTmsTransferId = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeReleasingTmsTransferIdSerialized()
        {
            return ReleasingTmsTransferId != null;
        }
        /// <summary>
        /// ContractEndDate is not nullable, so it is always written, as a date without time.
        /// </summary>
        [XmlAttribute("ContractEndDate", DataType = "date")]
        public DateTime ContractEndDate { get; set; }

        /// <summary>
        /// The fee is appended without a null or duplicate check. Each call adds one more
        /// FixedTransferFee element.
        /// </summary>
        public void AddFixedTransferFee(FixedTransferFee transferFee)
        {
            FixedTransferFee.Add(transferFee);
        }

        public void AddConditionalTransferFee(ConditionalTransferFee conditionalTransferFee)
        {
            ConditionalTransferFee.Add(conditionalTransferFee);
        }

        public void AddReleaseBuyoutFee(ReleaseBuyoutFee transferFee)
        {
            ReleaseBuyoutFee.Add(transferFee);
        }

        /// <summary>
        /// Nested objects are formatted through their own ToString. Null members become empty text,
        /// and ContractEndDate uses the current culture's default DateTime format.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}", MessageId, PersonLocal, EngagingClub,
                ReleasingClub, ContractEndDate, PlayerLevelInEngagingClub, PlayerLevelInReleasingClub, TransferNature, SellOnFee);
        }

        /// <summary>
        /// The checks run in a fixed order: message ID, transfer certificate, transfer agreement,
        /// then fees. The first failure throws a ValidationException, so later problems are not
        /// reported in the same call.
        /// </summary>
        public void ValidateInternal()
        {
            if (MessageId == null)
            {
                throw new ValidationException("MessageId is missing");
            }

            // A DocumentValidator accepts content if either the picture check or the PDF check
            // passes.
            var validator = new Validators.DocumentValidator(new Validators.PictureValidator(), new Validators.PdfValidator());

            if (TransferCertificate != null)
            {
                // The embedded document's Value bytes are validated. A failure message is prefixed
                // with the element name so the caller can tell which document was rejected.
                var transferCertificateValidationResult = validator.Validate(TransferCertificate.Value);
                if (!transferCertificateValidationResult.IsValid)
                {
                    throw new ValidationException("TransferCertificate " + transferCertificateValidationResult.Message);
                }
            }

            if (TransferAgreement != null)
            {
                var transferAgreementValidationResult = validator.Validate(TransferAgreement.Value);
                if (!transferAgreementValidationResult.IsValid)
                {
                    throw new ValidationException("TransferAgreement " + transferAgreementValidationResult.Message);
                }
            }

            // A fee is required unless SellOnFee is Yes. For example, SellOnFee Yes with all three
            // lists empty passes, and any other SellOnFee value with one ReleaseBuyoutFee passes.
            // Any other SellOnFee value with all three lists empty throws.
            if (SellOnFee != SellOnFee.Yes && ConditionalTransferFee.Count == 0 && FixedTransferFee.Count == 0 && ReleaseBuyoutFee.Count == 0)
            {
                throw new ValidationException("At least one fee (Sell-on, Fixed, Conditional or Buy-out) must be specified");
            }
        }
    }
}
