/*
 * Turns a REST operation response into either a usable result or an exception. HandleResponse
 * returns only when the status code equals the expected one. Otherwise it calls Handle on the
 * shared error handlers and then on any caller-supplied ones, and if none of them throws, it
 * throws a generic TormetroConnectIdException that includes the serialized body. ExtractResult
 * runs HandleResponse first and then casts the body to T. TryGetHeaderValue reads the first value
 * of a named response header.
 */
using System.Linq;
using System.Net.Http;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.ErrorHandlers;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core
{
	internal static class HttpOperationResponseExtensions
	{
		#region Private fields

		/// <summary>
		/// Created once and shared by every call; these handlers are tried before any per-call
		/// handlers.
		/// </summary>
		private static readonly IErrorResponseHandler[] KnownCommonErrorResponseHandlers =
		{
			new BadRequestHandler(),
			new UnauthorizedRequestHandler(),
			new EntityNotFoundExceptionHandler(),
			new EntityDeletedExceptionHandler(),
			new TooManyRequestsHandler()
		};

		#endregion

		public static bool TryGetHeaderValue(
			this IHttpOperationResponse<object> response,
			string headerName,
			out string value)
		{
			value = null;
			// A missing header returns false with value null; a header that is present with no
			// values returns true, but value stays null.
			if (!response.Response.Headers.TryGetValues(headerName, out var values)) return false;
			value = values.FirstOrDefault();
			return true;
		}

		public static void HandleResponse(
			this IHttpOperationResponse<object> operationResponse,
			System.Net.HttpStatusCode expectedStatusCode,
			params IErrorResponseHandler[] additionalErrorResponseHandlers)
		{
			var statusCode = operationResponse.Response.StatusCode;
			var responseBody = operationResponse.Body;

			// If expected status code occurred - exit. Otherwise throw TormetroConnectIdException
			if (statusCode == expectedStatusCode) return;

			// Handle tormetro common error responses
			foreach (var errorResponseHandler in KnownCommonErrorResponseHandlers.Union(additionalErrorResponseHandlers))
			{
				errorResponseHandler.Handle(operationResponse);
			}

			throw new TormetroConnectIdException(
				$"Unexpected server response: {statusCode}. Details: {JsonConvert.SerializeObject(responseBody)}",
				operationResponse);
		}

		public static T ExtractResult<T>(this IHttpOperationResponse<object> operationResponse,
			System.Net.HttpStatusCode expectedStatusCode,
			params IErrorResponseHandler[] additionalErrorResponseHandlers)
			where T : class
		{
			HandleResponse(operationResponse, expectedStatusCode, additionalErrorResponseHandlers);

			var statusCode = operationResponse.Response.StatusCode;
			var responseBody = operationResponse.Body;

			// A null body passes as a null T. A body of any other type falls through to the throw
			// below, even though the status code was the expected one.
			if (responseBody is T || responseBody == null) return (T)responseBody;

			throw new TormetroConnectIdException(
				$"Unexpected body content for valid server response: {statusCode}. Content: {JsonConvert.SerializeObject(responseBody)}",
				operationResponse);
		}
	}
}
