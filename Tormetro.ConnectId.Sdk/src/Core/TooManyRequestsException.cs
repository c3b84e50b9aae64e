/*
 * An exception for a throttled request that carries the RetryAfter value given by whoever raised
 * it, plus an optional HTTP response.
 */
using System;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core
{
	[Serializable]
	public class TooManyRequestsException : TormetroConnectIdException
	{
		public int RetryAfter { get; }

        public TooManyRequestsException(string message, int retryAfter, IHttpOperationResponse<object> httpOperationResponse = null)
            : base(message, httpOperationResponse)
        {
	        RetryAfter = retryAfter;
		}
	}
}
