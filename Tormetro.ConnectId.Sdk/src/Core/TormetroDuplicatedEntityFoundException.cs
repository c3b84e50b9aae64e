/*
 * Carries a duplicate-conflict failure together with the parsed duplicates body, so callers can
 * see which persons matched. The body is kept in GetDuplicatesResponseType. It also survives
 * binary serialization, because GetObjectData writes it under a key that the serialization
 * constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1649 // File name should match first type name
namespace Tormetro.ConnectId.Sdk.Core
{
    [Serializable]
    public class TormetroDuplicatedEntityFoundException : TormetroConnectIdException
    {

        public TormetroDuplicatedEntityFoundException()
        { }

        public TormetroDuplicatedEntityFoundException(string message)
            : base(message)
        { }

        /// <summary>
        /// Used by the error handler: message and response go to the base, and the parsed body is
        /// kept for callers to inspect.
        /// </summary>
        public TormetroDuplicatedEntityFoundException(
            string message,
            GetDuplicatesResponseType getDuplicatesResponseType,
            IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            GetDuplicatesResponseType = getDuplicatesResponseType;
        }

        public TormetroDuplicatedEntityFoundException(string message, Exception inner)
            : base(message, inner)
        { }

        public GetDuplicatesResponseType GetDuplicatesResponseType { get; private set; }


        /// <summary>
        /// Restores the body from the key that GetObjectData writes, so the two key strings must
        /// stay identical or deserialization fails.
        /// </summary>
        protected TormetroDuplicatedEntityFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            GetDuplicatesResponseType = (GetDuplicatesResponseType)info.GetValue("GetDuplicatesResponseType", typeof(GetDuplicatesResponseType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            // The null check above runs first, so AddValue is never reached with a null info.
            info.AddValue("GetDuplicatesResponseType", GetDuplicatesResponseType);

            // The base call is still needed so the inherited exception state is serialized as
            // well.
            base.GetObjectData(info, context);
        }
    }
}
