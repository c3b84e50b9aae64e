using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration
{
    /// <summary>
    /// Authority's reply for an accepted first pro registration, identified by its TMS id.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://tormetro.com/fc")]
    public class FirstProRegistrationConfirmation
    {
        protected FirstProRegistrationConfirmation()
        {
            // For serialization
        }

        public FirstProRegistrationConfirmation(long tmsFirstRegistrationId)
        {
            TmsFirstRegistrationId = tmsFirstRegistrationId;
        }

        [XmlAttribute]
        public long TmsFirstRegistrationId { get; set; }

        public override string ToString()
        {
            return string.Format("TMS First Registration ID = {0}", TmsFirstRegistrationId);
        }
    }
}
