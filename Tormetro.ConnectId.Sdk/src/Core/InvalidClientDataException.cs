/*
 * An exception that carries the parsed bad-request body next to the HTTP response held by the base
 * class, and saves both through binary serialization under fixed keys.
 */
using System;
using System.Runtime.Serialization;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core
{
    [Serializable]
    public class InvalidClientDataException : TormetroConnectIdException
    {
        public BadRequestResponseType BadRequestResponse { get; private set; }

        public InvalidClientDataException()
        {
        }

        public InvalidClientDataException(string message) : base(message)
        {
        }

        public InvalidClientDataException(string message, BadRequestResponseType badRequestResponse,
               IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            BadRequestResponse = badRequestResponse;
        }

        public InvalidClientDataException(string message, Exception inner) : base(message, inner)
        {
        }

        protected InvalidClientDataException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // This key must match the one written in GetObjectData, or the stored body cannot be
            // found when it is read back.
            BadRequestResponse =
                (BadRequestResponseType)info.GetValue("BadRequestResponse", typeof(BadRequestResponseType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // This class's entry is added first; the base call then adds the HTTP response and the
            // standard exception data.
            info.AddValue("BadRequestResponse", BadRequestResponse);
            base.GetObjectData(info, context);
        }
    }
}
