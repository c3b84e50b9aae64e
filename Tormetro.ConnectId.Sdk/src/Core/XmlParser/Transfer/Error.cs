/*
 * Error element carrying a Message attribute. ToString prefixes that message with "Message = ",
 * which gives the log text.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://tormetro.com/fc")]
    public class Error
    {
        protected Error()
        {
            // For serialization
        }

        public Error(string message)
        {
            Message = message;
        }

        [XmlAttribute]
        public string Message { get; set; }

        public override string ToString()
        {
            return "Message = " + Message;
        }
    }
}
