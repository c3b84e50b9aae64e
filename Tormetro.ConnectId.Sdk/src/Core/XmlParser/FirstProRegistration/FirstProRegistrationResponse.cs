/*
 * Wraps the answer to a first pro registration as the XML root element
 * FirstProRegistrationResponse. The child elements hold either a confirmation or an Error taken
 * from the Transfer namespace.
 */
using System;
using System.Xml.Serialization;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration
{
    /// <summary>
    /// Root reply message; the constructors set either Confirmation or Error, never both.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    [XmlRoot("FirstProRegistrationResponse", Namespace = "http://tormetro.com/fc", IsNullable = false)]
    public class FirstProRegistrationResponse
    {
        /// <summary>
        /// Protected, so only subclasses and serialization can create an instance; both properties
        /// then start out null.
        /// </summary>
        protected FirstProRegistrationResponse()
        {
            // For serialization
        }

        public FirstProRegistrationResponse(FirstProRegistrationConfirmation confirmation)
        {
            Confirmation = confirmation;
        }

        public FirstProRegistrationResponse(Error error)
        {
            Error = error;
        }

        [XmlElement]
        public FirstProRegistrationConfirmation Confirmation { get; set; }

        [XmlElement]
        public Error Error { get; set; }

        public override string ToString()
        {
            // string.Format prints a null argument as nothing, so an error reply reads
            // "Confirmation = [], Error = [...]".
            return string.Format("Confirmation = [{0}], Error = [{1}]", Confirmation, Error);
        }
    }
}
