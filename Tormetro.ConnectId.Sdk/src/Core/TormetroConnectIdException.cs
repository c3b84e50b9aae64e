/*
 * Defines the SDK's root exception and its specialised subclasses. The base keeps the
 * IHttpOperationResponse that caused the failure and writes it into SerializationInfo. The
 * duplicate-found subclasses add the server's duplicates response, the merged subclasses add the
 * primary entity id and the requested entity, and the deleted and not-found subclasses add nothing
 * beyond a message and a response. Catching TormetroConnectIdException therefore catches every one
 * of these.
 */
using System;
using System.Runtime.Serialization;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core
{
    [Serializable]
    public class TormetroConnectIdException : Exception
    {
        public TormetroConnectIdException()
        {
        }

        /// <summary>
        /// With a message only, C# picks this overload over the one whose optional response
        /// parameter is omitted, so HttpOperationResponse stays null.
        /// </summary>
        public TormetroConnectIdException(string message) : base(message)
        {
        }

        public TormetroConnectIdException(string message, IHttpOperationResponse<object> httpOperationResponse = null)
            : base(message)
        {
            // The property has a public setter, so the response can also be attached or replaced
            // after construction.
            HttpOperationResponse = httpOperationResponse;
        }

        public TormetroConnectIdException(string message, Exception inner) : base(message, inner)
        {
        }

        protected TormetroConnectIdException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back the entry that GetObjectData stores under "HttpOperationResponse"; the
            // key strings in the two methods must stay identical.
            HttpOperationResponse = (IHttpOperationResponse<object>)info.GetValue("HttpOperationResponse", typeof(IHttpOperationResponse<object>));
        }

        /// <summary>
        /// Returns HTTP response from server which caused exception
        /// </summary>
        public IHttpOperationResponse<object> HttpOperationResponse { get; set; }

        /// <inheritdoc />
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // The response object is placed in the serialization graph, so the formatter has to
            // serialize it as well.
            info.AddValue("HttpOperationResponse", HttpOperationResponse);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Carries the server's facility duplicates response. Only the three-argument constructor sets
    /// it; every other constructor leaves it null.
    /// </summary>
    [Serializable]
    public class TormetroDuplicatedFacilityFoundException : TormetroConnectIdException
    {
        public GetFacilityDuplicatesResponseType GetFacilityDuplicatesResponse { get;  private  set; }

        public TormetroDuplicatedFacilityFoundException()
        {
        }

        public TormetroDuplicatedFacilityFoundException(string message) : base(message)
        {
        }

        public TormetroDuplicatedFacilityFoundException(string message, GetFacilityDuplicatesResponseType getDuplicatesResponseType,
               IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            GetFacilityDuplicatesResponse = getDuplicatesResponseType;
        }

        public TormetroDuplicatedFacilityFoundException(string message, Exception inner) : base(message, inner)
        {
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // The value is stored under "GetDuplicateFacilityResponseType", which is not the
            // property name; anything reading this data must use exactly this key.
            info.AddValue("GetDuplicateFacilityResponseType", GetFacilityDuplicatesResponse);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Carries the server's organisation duplicates response. Only the three-argument constructor
    /// sets it; every other constructor leaves it null.
    /// </summary>
    [Serializable]
    public class TormetroDuplicatedOrganisationFoundException : TormetroConnectIdException
    {
        public GetOrganisationDuplicatesResponseType GetOrganisationDuplicatesResponse { get; private set; }

        public TormetroDuplicatedOrganisationFoundException()
        {
        }

        public TormetroDuplicatedOrganisationFoundException(string message) : base(message)
        {
        }

        public TormetroDuplicatedOrganisationFoundException(string message, GetOrganisationDuplicatesResponseType getDuplicatesResponseType,
               IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            GetOrganisationDuplicatesResponse = getDuplicatesResponseType;
        }

        public TormetroDuplicatedOrganisationFoundException(string message, Exception inner) : base(message, inner)
        {
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // The value is stored under "GetDuplicateOrganisationsResponseType"; anything reading
            // this data must use exactly this key.
            info.AddValue("GetDuplicateOrganisationsResponseType", GetOrganisationDuplicatesResponse);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Carries the person duplicates response and round-trips it through binary serialization,
    /// using the same key to write it and to read it back.
    /// </summary>
    [Serializable]
    public class TormetroDuplicatedPersonFoundException : TormetroConnectIdException
    {
        public TormetroDuplicatedPersonFoundException()
        {
        }

        public TormetroDuplicatedPersonFoundException(string message) : base(message)
        {
        }

        public TormetroDuplicatedPersonFoundException(string message, GetDuplicatesResponseType getDuplicatesResponseType,
               IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            GetDuplicatesResponseType = getDuplicatesResponseType;
        }

        public TormetroDuplicatedPersonFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        public GetDuplicatesResponseType GetDuplicatesResponseType { get; private set; }

        /// <summary>
        /// Restores the value that GetObjectData below wrote under "GetDuplicatesResponseType".
        /// </summary>
        protected TormetroDuplicatedPersonFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            GetDuplicatesResponseType =
                (GetDuplicatesResponseType)info.GetValue("GetDuplicatesResponseType", typeof(GetDuplicatesResponseType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue("GetDuplicatesResponseType", GetDuplicatesResponseType);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Like the duplicated-person exception, but it holds a
    /// GetDuplicatesOfRegisteredPersonResponseType. It stores that value under the same key name,
    /// "GetDuplicatesResponseType".
    /// </summary>
    [Serializable]
    public class TormetroDuplicateOfRegisteredPersonFoundException : TormetroConnectIdException
    {
        public TormetroDuplicateOfRegisteredPersonFoundException()
        {
        }

        public TormetroDuplicateOfRegisteredPersonFoundException(string message) : base(message)
        {
        }

        public TormetroDuplicateOfRegisteredPersonFoundException(string message,
            GetDuplicatesOfRegisteredPersonResponseType getDuplicatesResponseType,
            IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            GetDuplicatesResponseType = getDuplicatesResponseType;
        }

        public TormetroDuplicateOfRegisteredPersonFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        public GetDuplicatesOfRegisteredPersonResponseType GetDuplicatesResponseType { get; private set; }

        protected TormetroDuplicateOfRegisteredPersonFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            GetDuplicatesResponseType =
                (GetDuplicatesOfRegisteredPersonResponseType)
                    info.GetValue("GetDuplicatesResponseType", typeof(GetDuplicatesOfRegisteredPersonResponseType));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue("GetDuplicatesResponseType", GetDuplicatesResponseType);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Adds nothing to the base; the separate type lets callers catch a deleted entity on its own.
    /// </summary>
    [Serializable]
    public class TormetroEntityDeletedException : TormetroConnectIdException
    {
        public TormetroEntityDeletedException(string message, IHttpOperationResponse<object> httpOperationResponse = null)
            : base(message, httpOperationResponse)
        {
        }
    }

    /// <summary>
    /// TEntity is limited to reference types. PrimaryEntityId is fixed at construction, while
    /// RequestedEntity has a public setter and can be replaced later.
    /// </summary>
    public class TormetroEntityMergedException<TEntity> : TormetroConnectIdException where TEntity : class
    {
        public string PrimaryEntityId { get; }

        public TEntity RequestedEntity { get; set; }

        public TormetroEntityMergedException(string primaryEntityId, TEntity requestedEntity, string message, IHttpOperationResponse<object> httpOperationResponse)
            : base(message, httpOperationResponse)
        {
            PrimaryEntityId = primaryEntityId;
            RequestedEntity = requestedEntity;
        }
    }

    /// <summary>
    /// Fixes TEntity to OrganisationLocalType, so callers can catch a concrete, non-generic type.
    /// </summary>
    public class TormetroOrganisationMergedException : TormetroEntityMergedException<OrganisationLocalType>
    {
        public TormetroOrganisationMergedException(string primaryEntityId, OrganisationLocalType requestedEntity, string message, IHttpOperationResponse<object> httpOperationResponse)
            : base(primaryEntityId, requestedEntity, message, httpOperationResponse)
        {
        }
    }

    /// <summary>
    /// Fixes TEntity to PersonType, so callers can catch a concrete, non-generic type.
    /// </summary>
    public class TormetroPersonMergedException : TormetroEntityMergedException<PersonType>
    {
        public TormetroPersonMergedException(string primaryEntityId, PersonType requestedEntity, string message, IHttpOperationResponse<object> httpOperationResponse)
            : base(primaryEntityId, requestedEntity, message, httpOperationResponse)
        {
        }
    }

    /// <summary>
    /// Adds nothing to the base; the separate type lets callers catch a missing entity on its own.
    /// </summary>
    [Serializable]
    public class TormetroEntityNotFoundException : TormetroConnectIdException
    {
        public TormetroEntityNotFoundException(string message, IHttpOperationResponse<object> httpOperationResponse = null)
            : base(message, httpOperationResponse)
        {
        }
    }
}
