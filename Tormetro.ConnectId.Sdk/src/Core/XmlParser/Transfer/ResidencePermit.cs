/*
 * Models residence permit data for XML: an optional embedded document, a yes/no flag and two
 * optional date attributes. Each nullable date is stored as a date only and is paired with a
 * hidden proxy that XmlSerializer uses for an xs:date attribute. A ShouldSerialize method omits
 * each proxy while its date is null. ValidateInternal checks only the attached document, through a
 * validator that accepts a picture or a PDF.
 */
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    /// <summary>
    /// Residence permit data; HasResidencePermit is always written, even when it is false.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class ResidencePermit : IValidatable
    {
        /// <summary>
        /// The document is the first and only child element; every other value is written as an
        /// attribute.
        /// </summary>
        [XmlElement("ResidencePermitDocument", typeof(DocumentEmbedded), Order = 0)]
        public DocumentEmbedded ResidencePermitDocument { get; set; }

        /// <summary>
        /// A non-nullable bool with no ShouldSerialize method, so an unset flag is written as
        /// false.
        /// </summary>
        [XmlAttribute]
        public bool HasResidencePermit { get; set; }

        /// <summary>
        /// Backing field for the start date; its setter removes the time of day before storing it.
        /// </summary>
        private DateTime? residencePermitStartDate;
        [XmlIgnore]
        public DateTime? ResidencePermitStartDate
        {
            get { return residencePermitStartDate; }
            // Only the date part is kept; the time of day is discarded.
            set { residencePermitStartDate = value?.Date; }
        }

        /// <summary>
        /// Proxy that XmlSerializer uses for the start date, written in xs:date form.
        /// </summary>
        [XmlAttribute("ResidencePermitStartDate", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime ResidencePermitStartDateSerialized
        {
            // MinValue is never written, because of the ShouldSerialize method below.
            get { return ResidencePermitStartDate ?? DateTime.MinValue; }
            // Deserialised values go through the nullable property's setter and are truncated to
            // the date.
            set { ResidencePermitStartDate = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeResidencePermitStartDateSerialized()
        {
            return ResidencePermitStartDate != null;
        }
        /// <summary>
        /// Backing field for the end date, truncated to midnight in the same way, e.g. 2022-01-15
        /// 08:00 becomes 2022-01-15 00:00.
        /// </summary>
        private DateTime? residencePermitEndDate;

        [XmlIgnore]
        public DateTime? ResidencePermitEndDate
        {
            get { return residencePermitEndDate; }
            set { residencePermitEndDate = value?.Date; }
        }

        [XmlAttribute("ResidencePermitEndDate", DataType = "date")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime ResidencePermitEndDateSerialized
        {
            get { return ResidencePermitEndDate ?? DateTime.MinValue; }
            set { ResidencePermitEndDate = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeResidencePermitEndDateSerialized()
        {
            // Returns false while the end date is null, so no MinValue attribute appears in the
            // XML.
            return ResidencePermitEndDate != null;
        }

        public override string ToString()
        {
            // Only the document is shown; the flag and the dates are left out.
            return string.Format("{0}", ResidencePermitDocument);
        }

        /// <summary>
        /// No document means nothing to check; dates and flag are not validated here.
        /// </summary>
        public void ValidateInternal()
        {
            if (ResidencePermitDocument == null)
            {
                return;
            }

            // A document passes if it is an accepted picture or a PDF.
            var validator = new Validators.DocumentValidator(new Validators.PictureValidator(), new Validators.PdfValidator());

            var documentValidationResult = validator.Validate(ResidencePermitDocument.Value);
            if (!documentValidationResult.IsValid)
            {
                // The element name prefixes the message so the failing document can be identified.
                throw new ValidationException("ResidencePermitDocument " + documentValidationResult.Message);
            }
        }
    }
}
