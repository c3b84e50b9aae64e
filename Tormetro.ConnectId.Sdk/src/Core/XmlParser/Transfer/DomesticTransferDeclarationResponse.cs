/*
 * Root response to a declaration, holding a Confirmation element, an Error element, or both. Each
 * constructor sets only one of them, so the other stays null and is left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("DomesticTransferDeclarationResponse", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class DomesticTransferDeclarationResponse
    {
        protected DomesticTransferDeclarationResponse()
        {
            // For serialization
        }

        public DomesticTransferDeclarationResponse(DomesticTransferConfirmation confirmation)
        {
            Confirmation = confirmation;
        }

        public DomesticTransferDeclarationResponse(Error error)
        {
            Error = error;
        }

        [XmlElement]
        public DomesticTransferConfirmation Confirmation { get; set; }

        [XmlElement]
        public Error Error { get; set; }

        /// <summary>
        /// The member that is not set shows up as empty brackets, for example "Error = []" on
        /// success.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Confirmation = [{0}], Error = [{1}]", Confirmation, Error);
        }
    }
}
