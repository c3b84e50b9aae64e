/*
 * Exception that carries a parsed conflict response along with the message and optional HTTP
 * response given to the base exception. Response is written to and read back from serialization
 * data under the key "Response", so GetObjectData and the serialization constructor must keep
 * using the same key.
 */
using System;
using System.Runtime.Serialization;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core
{
    [Serializable]
    public class TormetroConflictException : TormetroConnectIdException
    {
        public ConflictResponseType Response { get; private set; }

        public TormetroConflictException() { }

        public TormetroConflictException(string message) : base(message) { }

        public TormetroConflictException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// The HTTP response is optional and forwarded to the base; the other public constructors
        /// leave Response null.
        /// </summary>
        public TormetroConflictException(string message, ConflictResponseType response, IHttpOperationResponse<object> httpOperationResponse = null) : base(message, httpOperationResponse)
        {
            Response = response;
        }

        protected TormetroConflictException(SerializationInfo info, StreamingContext context) : base(info, context) {
            // Reads back the value stored under the same key by GetObjectData.
            Response = (ConflictResponseType)info.GetValue("Response", typeof(ConflictResponseType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue("Response", Response);
            // Response is added first, then the base adds its own entries.
            base.GetObjectData(info, context);
        }
    }
}
