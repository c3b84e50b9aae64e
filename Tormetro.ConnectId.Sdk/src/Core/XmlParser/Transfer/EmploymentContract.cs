/*
 * Models an employment contract for XML: an optional embedded document element and two optional
 * date attributes. Each nullable date has a hidden non-nullable proxy that XmlSerializer reads and
 * writes as an xs:date, plus a ShouldSerialize method that drops the attribute while the date is
 * null. The proxy setters assign through the truncating date setters, so parsed values also lose
 * any time of day. ValidateInternal checks only the document bytes, accepting a picture or a PDF,
 * and throws ValidationException when they fail.
 */
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    /// <summary>
    /// Contract data with an optional embedded document and optional dates.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class EmploymentContract : IValidatable
    {
        /// <summary>
        /// Order 0 makes the document the first child element; the dates are attributes, so element
        /// order does not affect them.
        /// </summary>
        [XmlElement("EmploymentContractDocument", typeof(DocumentEmbedded), Order = 0)]
        public DocumentEmbedded EmploymentContractDocument { get; set; }

        /// <summary>
        /// Backing field holding the already truncated start date, read by both the public property
        /// and its proxy.
        /// </summary>
        private DateTime? employmentContractStartDate;
        [XmlIgnore]
        public DateTime? EmploymentContractStartDate
        {
            get { return employmentContractStartDate; }
            // Only the date part is kept, so a value of 2020-05-01 14:30 is stored as 2020-05-01
            // 00:00.
            set { employmentContractStartDate = value?.Date; }
        }

        [XmlAttribute("EmploymentContractStartDate", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime EmploymentContractStartDateSerialized
        {
            // MinValue only fills the non-null getter; the ShouldSerialize method below keeps it
            // out of the XML.
            get { return EmploymentContractStartDate ?? DateTime.MinValue; }
            // Deserialisation assigns here, so the parsed date also passes through the truncating
            // setter above.
            set { EmploymentContractStartDate = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeEmploymentContractStartDateSerialized()
        {
            return EmploymentContractStartDate != null;
        }
        /// <summary>
        /// The end date follows the same pattern as the start date.
        /// </summary>
        private DateTime? employmentContractEndDate;
        [XmlIgnore]
        public DateTime? EmploymentContractEndDate
        {
            get { return employmentContractEndDate; }
            // For example, 2021-06-30 23:59 is stored as 2021-06-30 00:00.
            set { employmentContractEndDate = value?.Date; }
        }

        [XmlAttribute("EmploymentContractEndDate", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime EmploymentContractEndDateSerialized
        {
            get { return EmploymentContractEndDate ?? DateTime.MinValue; }
            set { EmploymentContractEndDate = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeEmploymentContractEndDateSerialized()
        {
            // While the end date is null this returns false, so the attribute is omitted.
            return EmploymentContractEndDate != null;
        }

        public override string ToString()
        {
            // Only the document appears in the text; the dates are not included.
            return string.Format("{0}", EmploymentContractDocument);
        }

        /// <summary>
        /// With no document attached there is nothing to check, so validation succeeds.
        /// </summary>
        public void ValidateInternal()
        {
            if (EmploymentContractDocument == null)
            {
                return;
            }

            // A document passes if it is an accepted picture or a PDF.
            var validator = new Validators.DocumentValidator(new Validators.PictureValidator(), new Validators.PdfValidator());

            var documentValidationResult = validator.Validate(EmploymentContractDocument.Value);
            if (!documentValidationResult.IsValid)
            {
                // The element name is prefixed to the validator's message so the caller can tell
                // which document failed.
                throw new ValidationException("EmploymentContractDocument " + documentValidationResult.Message);
            }
        }
    }
}
