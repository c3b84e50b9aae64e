/*
 * Server-side confirmation of a domestic transfer. It holds one TmsTransferId attribute, and
 * ToString gives the line that logs show.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://tormetro.com/fc")]
    public class DomesticTransferConfirmation
    {
        protected DomesticTransferConfirmation()
        {
            // For serialization
        }

        /// <summary>
        /// The ID is a long here, while the declaration's own transfer ID proxies use int.
        /// </summary>
        public DomesticTransferConfirmation(long tmsTransferId)
        {
            TmsTransferId = tmsTransferId;
        }


        [XmlAttribute]
        public long TmsTransferId { get; set; }

        public override string ToString()
        {
            return string.Format("TMS Transfer ID = {0}", TmsTransferId);
        }
    }
}
