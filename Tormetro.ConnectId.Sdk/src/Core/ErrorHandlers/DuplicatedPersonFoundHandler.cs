/*
 * On a 409 whose body is a GetDuplicatesResponseType, throws
 * TormetroDuplicatedPersonFoundException listing the duplicate persons' IDs. Several handlers
 * share status 409, and the body type decides which exception applies.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;

	using Api.Models;
    using Microsoft.Rest;

    using static Enhancements.DuplicateExceptionMessageFormatter;

    internal class DuplicatedPersonFoundHandler : IErrorResponseHandler
	{
		public void Handle(IHttpOperationResponse<object> operationResponse)
		{
			var body = operationResponse.Body as GetDuplicatesResponseType;
			if (operationResponse.Response.StatusCode == HttpStatusCode.Conflict && body != null)
		    {
		        // Null or empty Duplicates give an empty list, so the message carries only the
		        // base sentence.
		        IEnumerable<string> duplicatesIds = body.Duplicates != null && body.Duplicates.Any()
		            ? body.Duplicates.Select(x => x.PersonTormetroId)
		            : new List<string>();

			    throw new TormetroDuplicatedPersonFoundException(Generate(duplicatesIds), body, operationResponse);
			}
		}
	}
}
